/*
 * Rebuilds the image index for every flow in the folder that has a .output file, and writes JPEG
 * tiles of each flow's drawing. Write reads the old index, then for each flow uses the saved
 * document or loads its .design; a flow whose design fails to load keeps its old index entries.
 * WriteImages cuts the drawing's bounds into 420 by 600 tiles, lists the steps whose top-left
 * corner lies in each tile, and calls Draw, which paints through TaskViewProc.Paint on a TaskForm.
 * The shared EventListener grid flag is switched off during painting and restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using Core.vpc;
using fe;

namespace Core
{
    /// <summary>
    /// ナビゲータのドキュメント作成（FlowChartDataGetter / LabelMaker）が読むフローの画像と一覧。保存のたびに書く：
    /// 画像は 名称_x_y.jpg（フローの図面を1ページに収まる大きさに区切った1枚、x,y はフローの中の位置）、
    /// 一覧は task_image_infos.xml（.output のあるフローごとに、画像と各パーツの枠の左上（その画像の座標、y は下向き））
    /// </summary>
    public static class FlowImageExport
    {
        /// <summary>画像1枚の大きさ（ドキュメントの1ページに収まる）とフローの周りの余白</summary>
        const int IMAGE_WIDTH = 420;
        const int IMAGE_HEIGHT = 600;
        /// <summary>
        /// Added around the union of all step bounds before tiling.
        /// </summary>
        const int MARGIN = 20;
        const string INDEX_FILE = "task_image_infos.xml";

        /// <summary>
        /// 保存したフローの画像を書き直し、フォルダの .output のあるフローすべての一覧を書く
        /// （画像がまだ無いフローはその画像も書く。図面の読めないフローは前の一覧の項目を残す）
        /// </summary>
        public static void Write(string folder, FlowDocument saved)
        {
            string index = Path.Combine(folder, INDEX_FILE);
            XmlDocument old = new XmlDocument();
            try
            {
                using (FileStream stream = File.OpenRead(index)) old.Load(stream);
            }
            catch (Exception)
            {
                // A missing or unreadable index is replaced by an empty skeleton, so the copy-over
                // loop below finds nothing.
                old.LoadXml("<task_image_infos><m_image_infos/></task_image_infos>");
            }
            XmlDocument xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement infos = Add(Add(xml, "task_image_infos"), "m_image_infos");
            bool grid = EventListener.Instance.ShowGrid;
            // The grid is hidden so it does not appear in the images. The finally block restores
            // it even if a load or a draw throws.
            EventListener.Instance.ShowGrid = false;
            try
            {
                foreach (string output in Directory.GetFiles(folder, "*.output"))
                {
                    string name = Path.GetFileNameWithoutExtension(output);
                    FlowDocument document = saved;
                    // Only the flow being saved comes from memory; the others are read from their
                    // .design files.
                    if (name != saved.Name)
                    {
                        try
                        {
                            document = FlowDocument.Load(Path.Combine(folder, name + ".design"));
                        }
                        catch (Exception)
                        {
                            foreach (XmlElement item in old.GetElementsByTagName("m_design_filename"))
                            {
                                // The whole item (the parent of the file-name element) is copied.
                                // ImportNode is needed because a node from another XmlDocument
                                // cannot be appended directly.
                                if (item.InnerText == name + ".design") infos.AppendChild(xml.ImportNode(item.ParentNode, true));
                            }
                            continue;
                        }
                    }
                    XmlElement info = Add(infos, "item");
                    Add(info, "m_design_filename").InnerText = name + ".design";
                    // Only the saved flow has all its tiles redrawn. Other flows get images only
                    // for tiles whose files are missing.
                    WriteImages(folder, name, document, document == saved, Add(info, "m_image_datas"));
                }
            }
            finally
            {
                EventListener.Instance.ShowGrid = grid;
            }
            // The index is rewritten only after every flow is done, so an exception above leaves
            // the old file in place.
            using (FileStream stream = new FileStream(index, FileMode.Create))
            {
                xml.Save(stream);
            }
        }

        /// <summary>フロー1本：図面を区切った画像ごとに一覧の項目を足し、画像を書く（fresh でなければ無いものだけ）</summary>
        static void WriteImages(string folder, string name, FlowDocument document, bool fresh, XmlElement datas)
        {
            Rectangle area = Rectangle.Empty;
            foreach (FlowStep step in document.Steps)
            {
                area = area.IsEmpty ? TaskViewProc.Bounds(step) : Rectangle.Union(area, TaskViewProc.Bounds(step));
            }
            // With no steps, area stays Rectangle.Empty and Inflate turns it into 40 by 40 at
            // (-20, -20), giving one blank tile.
            area.Inflate(MARGIN, MARGIN);
            using (TaskForm view = new TaskForm(document, folder))
            {
                for (int x = 0; x < area.Width; x += IMAGE_WIDTH)
                {
                    for (int y = 0; y < area.Height; y += IMAGE_HEIGHT)
                    {
                        // Edge tiles are clipped. For an area 1000 wide, x takes 0, 420 and 840,
                        // with widths 420, 420 and 160.
                        Rectangle tile = new Rectangle(area.X + x, area.Y + y, Math.Min(IMAGE_WIDTH, area.Width - x), Math.Min(IMAGE_HEIGHT, area.Height - y));
                        // A tile that no step's bounds touch is skipped and gets no index entry.
                        // An empty flow keeps its single tile.
                        if (0 < document.Steps.Count && !document.Steps.Exists(s => TaskViewProc.Bounds(s).IntersectsWith(tile)))
                        {
                            continue;
                        }
                        // x and y in the file name are offsets within the area, not drawing
                        // coordinates.
                        string image = name + "_" + x + "_" + y + ".jpg";
                        XmlElement data = Add(datas, "item");
                        Add(data, "m_image_name").InnerText = image;
                        XmlElement parts = Add(data, "m_part_datas");
                        foreach (FlowStep step in document.Steps)
                        {
                            // A step is listed only in the tile that holds its top-left point,
                            // given relative to that tile, even when its box spans several tiles.
                            if (!tile.Contains(step.X, step.Y)) continue;
                            XmlElement part = Add(parts, "item");
                            Add(part, "m_step_id").InnerText = step.StepID.ToString();
                            XmlElement lower = Add(Add(part, "m_box"), "m_lower");
                            Add(lower, "x").InnerText = (step.X - tile.X).ToString();
                            Add(lower, "y").InnerText = (step.Y - tile.Y).ToString();
                        }
                        string path = Path.Combine(folder, image);
                        if (fresh || !File.Exists(path))
                        {
                            Draw(view, tile, path);
                        }
                    }
                }
            }
        }

        /// <summary>エディタの描画（TaskViewProc.Paint）で図面の一部を白地の画像にする</summary>
        static void Draw(TaskForm view, Rectangle tile, string path)
        {
            using (Bitmap bitmap = new Bitmap(tile.Width, tile.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    // A negative origin shifts the drawing so the tile's top-left corner paints at
                    // (0, 0).
                    view.Origin = new Point(-tile.X, -tile.Y);
                    TaskViewProc.Paint(view, g);
                }
                // Bitmap.Save(string) はファイル名をそのまま GDI+ に渡すので FileStream で書く
                using (FileStream stream = new FileStream(path, FileMode.Create))
                {
                    bitmap.Save(stream, ImageFormat.Jpeg);
                }
            }
        }

        static XmlElement Add(XmlNode parent, string name)
        {
            // Works for both the document root and an element parent.
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            return (XmlElement)parent.AppendChild(doc.CreateElement(name));
        }
    }
}
