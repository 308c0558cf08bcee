/*
 * Reads an XML description of screenshot images and their markers, draws a circled running number
 * on each image where a marker matches a flow step, and overwrites the image file as JPEG. It then
 * records the image in the matching flow task. Process loads the XML into LabelingInfo records
 * through loadXML, loadXml2 and loadXml4, sorts each record's markers by position, and calls
 * labeling for each record. Both the task name and the image location are taken from the image
 * file name, which is expected to end in _X_Y.ext. Each matched step's labelNum receives the
 * number drawn for it, and any exception inside Process turns into a false return, leaving images
 * already rewritten as they are.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Drawing;
using System.Xml;
using System.Linq;

namespace NX2K_Project_Navigator.Doc
{
    class LabelMaker
    {
        /// <summary>
        /// Records parsed by the latest Process call, one per "item" under m_image_infos.
        /// </summary>
        private List<LabelingInfo> list;

        /// <summary>
        /// Everything read for one design: the source image file names in document order, the
        /// directory holding them, and the markers of all its images.
        /// </summary>
        private class LabelingInfo
        {
            public string taskName;
            public List<string> srcFileNames;
            public string path;
            public List<LabelAndCoordinate> labels;
            public List<System.Drawing.Image> outputs;
            public LabelingInfo()
            {
                this.srcFileNames = new List<string>();
                this.path = String.Empty;
                this.labels = new List<LabelAndCoordinate>();
                this.outputs = new List<Image>();
            }
        }

        /// <summary>
        /// label starts as the step ID read from the XML and is replaced in labeling by the running
        /// number that is drawn; index is the position of the marker's image in srcFileNames.
        /// </summary>
        private class LabelAndCoordinate
        {
            public int label;   // Step No.
            public int index;   // Image No.
            public int x;
            public int y;
            public LabelAndCoordinate()
            {
                this.label = 0;
                this.index = 0;
                this.x = 0;
                this.y = 0;
            }
            public LabelAndCoordinate(int _label, int _index, int _x, int _y)
            {
                this.label = _label;
                this.index = _index;
                this.x = _x;
                this.y = _y;
            }
        }

        public LabelMaker()
        {
        }

        /// <summary>
        /// Returns true only if reading and labeling every record finished without an exception;
        /// the flow task entries are changed in place.
        /// </summary>
        public bool Process(string XmlFileName, Encoding enc, List<FlowTaskDataWithImage> flowTaskData)
        {
            try
            {
                // Image files are resolved against the XML's own directory: "dir\\data.xml" gives
                // "dir\\". A name without a backslash makes LastIndexOf return -1, Remove throws,
                // and Process returns false.
                string path = XmlFileName.Remove(XmlFileName.LastIndexOf('\\')) + "\\";
                StreamReader reader = new StreamReader(XmlFileName, enc);
                XmlDocument doc = new XmlDocument();
                doc.Load(reader);
                list = loadXML(doc);
                reader.Dispose();

                foreach (LabelingInfo info in list)
                {
                    // Orders markers mainly by x and then by y, so running numbers go left to
                    // right. Example: a at (10, 500) and b at (11, 0) give -1000 + 500 = -500, so
                    // a comes first; with a at (10, 2000) the result is +1000 and b comes first,
                    // because a y gap larger than 1000 times the x gap wins.
                    info.labels.Sort(delegate(LabelAndCoordinate a, LabelAndCoordinate b)
                    {
                        int index = 0;
                        index += (a.x - b.x) * 1000;   // 座標のマージンを大きく取りすぎると左より下が優先される
                        index += (a.y - b.y);
                        return index;
                    }
                    );
                    // Set here because loadXml2 leaves path empty.
                    info.path = path;
                    labeling(info, flowTaskData);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        private List<LabelingInfo> loadXML(XmlDocument doc)
        {
            List<LabelingInfo> list = new List<LabelingInfo>();
            XmlNodeList nodes;
            nodes = doc.GetElementsByTagName("m_image_infos");
            // Only the first m_image_infos element is read; if there is none, nodes[0] is null and
            // this access throws.
            XmlNodeList currentNodes = nodes[0].ChildNodes;
            foreach (XmlElement elm in currentNodes)
            {
                if (elm.Name == "item")
                {
                    list.Add(loadXml2(elm));
                }
            }
            return list;
        }

        private LabelingInfo loadXml2(XmlElement elm)
        {
            LabelingInfo info = new LabelingInfo();
            // Starts at -1 so the first m_image_name makes it 0. Each marker gets the index of the
            // latest image name seen before its m_part_datas, so within an item the name must come
            // first; two items, each with a name and then parts, give indexes 0 and 1.
            int counter = -1;
            XmlNodeList currentNodes = elm.ChildNodes;
            foreach (XmlElement localElm in currentNodes)
            {
                // Taskの名前を取得
                if (localElm.Name == "m_design_filename")
                {
                    // Drops the extension: "flow1.xml" becomes "flow1".
                    info.taskName = localElm.InnerText.Remove(localElm.InnerText.LastIndexOf('.'));
                }
                if (localElm.Name == "m_image_datas")
                {
                    XmlNodeList itemNodes = localElm.ChildNodes;
                    foreach (XmlElement itemNodeElm in itemNodes)
                    {
                        if (itemNodeElm.Name == "item")
                        {
                            XmlNodeList imgDataNodes = itemNodeElm.ChildNodes;
                            foreach (XmlElement imageElm in imgDataNodes)
                            {
                                if (imageElm.Name == "m_image_name")
                                {
                                    info.srcFileNames.Add(imageElm.InnerText);
                                    counter++;
                                }
                                if (imageElm.Name == "m_part_datas")
                                {
                                    foreach (XmlElement labelElm in imageElm.ChildNodes)
                                    {
                                        if (labelElm.Name == "item")
                                        {
                                            info.labels.Add(loadXml4(labelElm, counter));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return info;
        }

        private LabelAndCoordinate loadXml4(XmlElement image, int index)
        {
            // A missing m_step_id or coordinate keeps its default of 0, and a non-numeric value
            // makes int.Parse throw; only the x and y under m_box/m_lower are used as the marker
            // position.
            LabelAndCoordinate result = new LabelAndCoordinate();
            result.index = index;
            foreach (XmlElement labelElm in image.ChildNodes)
            {
                if (labelElm.Name == "m_step_id")
                {
                    result.label = int.Parse(labelElm.InnerText);
                }
                else if (labelElm.Name == "m_box")
                {
                    foreach (XmlElement boxCompornent1 in labelElm.ChildNodes)
                    {
                        if (boxCompornent1.Name == "m_lower")
                        {
                            foreach (XmlElement boxCompornent2 in boxCompornent1.ChildNodes)
                            {
                                if (boxCompornent2.Name == "x")
                                {
                                    result.x = int.Parse(boxCompornent2.InnerText);
                                }
                                else if (boxCompornent2.Name == "y")
                                {
                                    result.y = int.Parse(boxCompornent2.InnerText);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// ラベリングを行って、FlowTaskDataを更新する
        /// </summary>
        /// <param name="info">プロジェクトごとにラベリングするので、現在処理中のプロジェクト情報を受け取る</param>
        /// <param name="flowTaskList">元データを更新する</param>
        /// <returns>成功 or 失敗</returns>
        private bool labeling(LabelingInfo info, List<FlowTaskDataWithImage> flowTaskList)
        {
            // Running numbers per task name, starting at 1 and shared by every image of this
            // record, so numbering continues from one image of a task to the next.
            Dictionary<string, int> labelCount = new Dictionary<string, int>();
            for (int i = 0; i < info.srcFileNames.Count; i++)
            {
                Image img;
                // The file is decoded and copied into a new Bitmap inside the using blocks, so the
                // stream is closed before the same path is overwritten further down.
                using (FileStream fileStream = new FileStream(info.path + info.srcFileNames[i], FileMode.Open, FileAccess.ReadWrite))
                using (Image srcImg = Image.FromStream(fileStream))
                {
                    img = new Bitmap(srcImg);
                }
                // Drawing goes onto a second copy; img is used afterwards only for its width and
                // height.
                Bitmap bitmap = new Bitmap(img);
                using (Graphics gra = Graphics.FromImage(bitmap))
                {
                    Font font = new Font("MS UI Gothic", 15);
                    Pen pen = new Pen(Color.Black, 2);
                    Brush brush = Brushes.Black;
                    StringFormat strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;

                    int baseWidth = 25;
                    int baseHeight = 25;
                    int widthMargin = 7;
                    int heightMargin = 5;
                    string currentTaskName = info.srcFileNames[i];
                    // Two trailing "_" segments are removed to get the task name:
                    // "Main_120_45.jpg" becomes "Main_120" and then "Main".
                    currentTaskName = currentTaskName.Remove(currentTaskName.LastIndexOf('_'));
                    currentTaskName = currentTaskName.Remove(currentTaskName.LastIndexOf('_'));
                    if (!labelCount.Keys.Contains(currentTaskName)) labelCount.Add(currentTaskName, 1);
                    FlowTaskDataWithImage flowTaskData = null;
                    List<NX_Fit_Lib.Data.StepDatawithImage> requireStepInfo = new List<NX_Fit_Lib.Data.StepDatawithImage>();
                    foreach(FlowTaskDataWithImage task in flowTaskList) 
                    {
                        if (task.FlowName == currentTaskName) 
                        {
                            flowTaskData = task;
                            break;
                        }
                    }
                    // An image whose task has no flow entry aborts the whole Process, which then
                    // returns false.
                    if (flowTaskData == null) throw new NullReferenceException();
                    foreach (LabelAndCoordinate lacInfo in info.labels)
                    {
                        // Only markers that belong to the current image are drawn on it.
                        if (lacInfo.index == i)
                        {
                            bool existFlag = false;
                            foreach (NX_Fit_Lib.Data.StepDatawithImage sdwi in flowTaskData.Step)
                            {
                                if (sdwi.StepID == lacInfo.label)
                                {
                                    // The marker's label is overwritten with the running number,
                                    // so the circle shows that number and not the step ID. The
                                    // first matched marker of task Main is drawn as 1 and its
                                    // step's labelNum becomes 1, and the next one gets 2.
                                    lacInfo.label = labelCount[currentTaskName];
                                    sdwi.labelNum = labelCount[currentTaskName]++;
                                    requireStepInfo.Add(sdwi);
                                    existFlag = true;
                                    break;
                                }
                            }

                            // Flowの中身がなければ、MFへラベリングを行わない
                            if (!existFlag) continue;

                            // ラベルの文字数によって、画像サイズを変化させる
                            SizeF labelSize = gra.MeasureString(lacInfo.label.ToString(), font);
                            // The circle is at least 25 by 25, then 7 and 5 are added: a text
                            // measuring 14 by 20 yields 32 by 30, and one measuring 40 by 20
                            // yields 47 by 30.
                            int width = (int)labelSize.Width;
                            width = (width < baseWidth) ? baseWidth : width;
                            int height = (int)labelSize.Height;
                            height = (height < baseHeight) ? baseHeight : height;
                            width += widthMargin;
                            height += heightMargin;

                            // こっち側で、四角の座標のオーバーフロー診断を行わないと、表示できない
                            // 注) x,y は左下が起点なので要注意
                            int x_weight = lacInfo.x - width / 2;
                            // The marker point becomes the circle centre, shifted to stay inside
                            // the image. With width 32 and x 10, the left edge is -6 and is
                            // clamped to 0. In a 640-wide image, x 630 gives 614, which would end
                            // at 646, so it becomes 608.
                            int y_weight = lacInfo.y - height / 2;
                            if (x_weight < 0)
                            {
                                x_weight = 0;
                            }
                            else if ((x_weight + width) > img.Width)
                            {
                                x_weight = img.Width - width;
                            }
                            if (y_weight < 0)
                            {
                                y_weight = 0;
                            }
                            else if ((y_weight + height) > img.Height)
                            {
                                y_weight = img.Height - height;
                            }

                            RectangleF rectangle = new RectangleF(x_weight, y_weight, width, height);

                            // The white fill first hides the picture under the circle, then the
                            // number is drawn, then the outline on top.
                            gra.FillEllipse(Brushes.White, rectangle);
                            gra.DrawString(lacInfo.label.ToString(), font, brush, rectangle, strFormat);
                            gra.DrawEllipse(pen, rectangle);
                        }
                    }
                    // FlowTaskDataを更新して、最終的にXMLへフィードバック
                    {
                        // 画像ファイル名から、座標情報を切り取る
                        string splittedString = info.srcFileNames[i];
                        int tmpIndex;
                        // Takes the two numbers between the last two underscores. For
                        // "Main_120_45.jpg" the second search finds the underscore before 120, so
                        // removing up to it gives "120_45.jpg". Dropping the extension gives
                        // "120_45", which splits into "120" and "45".
                        tmpIndex = splittedString.LastIndexOf("_", splittedString.Length - 1);
                        tmpIndex = splittedString.LastIndexOf("_", tmpIndex - 1);
                        splittedString = splittedString.Remove(0, (tmpIndex + 1));
                        splittedString = splittedString.Remove(splittedString.LastIndexOf('.'));
                        string[] coordinate = splittedString.Split('_');
                        FlowImageData fid = new FlowImageData();

                        //Modify. 2016.04.01
                        fid.taskID = 0;

                        fid.FileName = info.path + info.srcFileNames[i];

                        //Modify.(End) 2016.04.01

                        // Written through a FileStream: Bitmap.Save(string) hands the name to GDI+ as it is.
                        using (FileStream saveStream = new FileStream(info.path + info.srcFileNames[i], FileMode.Create))
                        {
                            // FileMode.Create truncates the source file, so the labelled JPEG
                            // replaces the original image under the same name.
                            bitmap.Save(saveStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        bitmap.Dispose();
                        bitmap = null;

                        // The numbers from the file name become the image location: (120, 45) in
                        // the example above.
                        fid.location = new Point(int.Parse(coordinate[0]), int.Parse(coordinate[1]));
                        // Only steps matched on this image are attached; an image with no matching
                        // marker is still added, with an empty step list.
                        fid.stepList.AddRange(requireStepInfo);

                        flowTaskData.Images.Add(fid.Copy());

                        fid = null;

                    }
                }
                img.Dispose();
                img = null;
                // Forces a full garbage collection after each image, before the next file is
                // opened.
                System.GC.Collect();
            }
            // This is the only return; failures leave the method by exception instead.
            return true;
        }
    }
}
