/*
 * Lets the user edit groups of parts, where each group has a name, a list of part indices and
 * part, back and text colours, all kept in parallel lists indexed by group number. SetData takes
 * the caller's lists, builds one thumbnail PictureBox per group on panel_group and selects group
 * 0. Selecting a group fills the list box with its part names and the colour labels, name box and
 * opacity boxes with its values; editing those writes straight back into the shared lists and
 * redraws the group's thumbnail. Parts move between groups by dragging selected list rows onto
 * another group's thumbnail. Group 0 is shown, but its colours and name are locked.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace fe
{
    public class OptionEnvPartsColorControl : UserControl
    {
        /// <summary>
        /// Thumbnail size in pixels; thumbnails are stacked 70 pixels apart, leaving a 10 pixel gap
        /// below each.
        /// </summary>
        private const int PART_WIDTH = 100;
        private const int PART_HEIGHT = 60;

        /// 必要なデザイナー変数です。
        private System.ComponentModel.IContainer components;
        /// 使用中のリソースをすべてクリーンアップします。
        protected override void Dispose(bool disposing)
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        // この呼び出しはデザイナーで必要です。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionEnvPartsColorControl));
            this.label5 = new System.Windows.Forms.Label();
            this.label_text_color = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_back_color = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_part_color = new System.Windows.Forms.Label();
            this.listBox_Parts = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_group = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_group_name = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_part_color = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_back_color = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_text_color = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_part_color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_back_color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_text_color)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // label_text_color
            // 
            this.label_text_color.AccessibleDescription = null;
            this.label_text_color.AccessibleName = null;
            resources.ApplyResources(this.label_text_color, "label_text_color");
            this.label_text_color.BackColor = System.Drawing.Color.White;
            this.label_text_color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_text_color.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_text_color.Font = null;
            this.label_text_color.Name = "label_text_color";
            this.label_text_color.Click += new System.EventHandler(this.label_part_color_Click);
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // label_back_color
            // 
            this.label_back_color.AccessibleDescription = null;
            this.label_back_color.AccessibleName = null;
            resources.ApplyResources(this.label_back_color, "label_back_color");
            this.label_back_color.BackColor = System.Drawing.Color.White;
            this.label_back_color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_back_color.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_back_color.Font = null;
            this.label_back_color.Name = "label_back_color";
            this.label_back_color.Click += new System.EventHandler(this.label_part_color_Click);
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // label_part_color
            // 
            this.label_part_color.AccessibleDescription = null;
            this.label_part_color.AccessibleName = null;
            resources.ApplyResources(this.label_part_color, "label_part_color");
            this.label_part_color.BackColor = System.Drawing.Color.White;
            this.label_part_color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_part_color.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_part_color.Font = null;
            this.label_part_color.Name = "label_part_color";
            this.label_part_color.Click += new System.EventHandler(this.label_part_color_Click);
            // 
            // listBox_Parts
            // 
            this.listBox_Parts.AccessibleDescription = null;
            this.listBox_Parts.AccessibleName = null;
            resources.ApplyResources(this.listBox_Parts, "listBox_Parts");
            this.listBox_Parts.BackgroundImage = null;
            this.listBox_Parts.Font = null;
            this.listBox_Parts.FormattingEnabled = true;
            this.listBox_Parts.Name = "listBox_Parts";
            this.listBox_Parts.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_Parts.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox_Parts_MouseMove);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // panel_group
            // 
            this.panel_group.AccessibleDescription = null;
            this.panel_group.AccessibleName = null;
            resources.ApplyResources(this.panel_group, "panel_group");
            this.panel_group.BackgroundImage = null;
            this.panel_group.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_group.Font = null;
            this.panel_group.Name = "panel_group";
            this.panel_group.MouseEnter += new System.EventHandler(this.panel_group_MouseEnter);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // textBox_group_name
            // 
            this.textBox_group_name.AccessibleDescription = null;
            this.textBox_group_name.AccessibleName = null;
            resources.ApplyResources(this.textBox_group_name, "textBox_group_name");
            this.textBox_group_name.BackgroundImage = null;
            this.textBox_group_name.Font = null;
            this.textBox_group_name.Name = "textBox_group_name";
            this.textBox_group_name.Leave += new System.EventHandler(this.textBox_group_name_Leave);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // numericUpDown_part_color
            // 
            this.numericUpDown_part_color.AccessibleDescription = null;
            this.numericUpDown_part_color.AccessibleName = null;
            resources.ApplyResources(this.numericUpDown_part_color, "numericUpDown_part_color");
            this.numericUpDown_part_color.Font = null;
            this.numericUpDown_part_color.Name = "numericUpDown_part_color";
            this.numericUpDown_part_color.ValueChanged += new System.EventHandler(this.numericUpDown_part_color_ValueChanged);
            // 
            // numericUpDown_back_color
            // 
            this.numericUpDown_back_color.AccessibleDescription = null;
            this.numericUpDown_back_color.AccessibleName = null;
            resources.ApplyResources(this.numericUpDown_back_color, "numericUpDown_back_color");
            this.numericUpDown_back_color.Font = null;
            this.numericUpDown_back_color.Name = "numericUpDown_back_color";
            this.numericUpDown_back_color.ValueChanged += new System.EventHandler(this.numericUpDown_back_color_ValueChanged);
            // 
            // numericUpDown_text_color
            // 
            this.numericUpDown_text_color.AccessibleDescription = null;
            this.numericUpDown_text_color.AccessibleName = null;
            resources.ApplyResources(this.numericUpDown_text_color, "numericUpDown_text_color");
            this.numericUpDown_text_color.Font = null;
            this.numericUpDown_text_color.Name = "numericUpDown_text_color";
            this.numericUpDown_text_color.ValueChanged += new System.EventHandler(this.numericUpDown_text_color_ValueChanged);
            // 
            // OptionEnvPartsColorControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.numericUpDown_text_color);
            this.Controls.Add(this.numericUpDown_back_color);
            this.Controls.Add(this.numericUpDown_part_color);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_group_name);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel_group);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBox_Parts);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label_text_color);
            this.Controls.Add(this.label_part_color);
            this.Controls.Add(this.label_back_color);
            this.Controls.Add(this.label6);
            this.Font = null;
            this.Name = "OptionEnvPartsColorControl";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_part_color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_back_color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_text_color)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label label5;
        private Label label_text_color;
        private Label label6;
        private Label label_back_color;
        private Label label7;
        private Label label_part_color;
        private ListBox listBox_Parts;
        private Label label2;
        private Label label1;
        private Panel panel_group;
        private Label label3;
        private TextBox textBox_group_name;
        private Label label4;
        private NumericUpDown numericUpDown_part_color;
        private NumericUpDown numericUpDown_back_color;
        private NumericUpDown numericUpDown_text_color;

        /// <summary>
        /// Parallel lists indexed by group number; m_part_group[g] holds indices into m_part_name
        /// for the parts in group g.
        /// </summary>
        public List<string> m_group_name;
        public List<string> m_part_name; //正規化済み
        public List<List<int>> m_part_group;
        /// <summary>
        /// Colours keep their alpha channel, which is edited separately as a percentage through the
        /// numeric boxes; the colour dialog only replaces RGB.
        /// </summary>
        public List<Color> m_part_color;
        public List<Color> m_back_color;
        public List<Color> m_text_color;


        /// <summary>
        /// One thumbnail per group, at the same index as the group lists.
        /// </summary>
        private List<PictureBox> m_group_image;
        /// <summary>
        /// Index of the currently selected group, which every edit handler uses to know which group
        /// to change.
        /// </summary>
        private int selected_image;

        public OptionEnvPartsColorControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 有効なグループの数を指定して呼び出す。
        /// </summary>
        /// <param name="group_count">グループの数。末尾は必ず<静的>の予定</param>
        public void SetData(int group_count, List<string> group_name, List<string> part_name, List<List<int>> part_group, List<Color> part_color, List<Color> back_color, List<Color> text_color)
        {
            // The lists are stored as references, not copied, so every edit in this control
            // changes the caller's lists directly.
            m_group_name = group_name;
            m_part_name = part_name;
            m_part_group = part_group;
            m_part_color = part_color;
            m_back_color = back_color;
            m_text_color = text_color;
            // Thumbnails must exist before selectGroup, which redraws the previously selected and
            // the new thumbnail; setPartsImages also resets selected_image to 0 for that.
            setPartsImages(group_count);
            selectGroup(0);
        }

        /// <summary>
        /// Rebuilds the thumbnails for the first count groups, with group 0 drawn highlighted; a
        /// count of 0 or 1 still yields group 0's thumbnail. Each thumbnail's Tag holds its group
        /// number, which the drag handlers read to find the target group.
        /// </summary>
        private void setPartsImages(int count)
        {
            panel_group.Controls.Clear();
            m_group_image = new List<PictureBox>();
            selected_image = 0;
            PictureBox pic = new PictureBox();
            makePartsPictureBox(0, true, pic);
            pic.Location = new Point(10, 10);
            pic.Click += new EventHandler(pictureBox_Click);
            //D&Dでパーツを移動する
            pic.AllowDrop = true;
            pic.DragEnter += new DragEventHandler(Parts_DragEnter);
            pic.DragDrop += new DragEventHandler(Parts_DragDrop);
            pic.Tag = 0;
            panel_group.Controls.Add(pic);
            m_group_image.Add(pic);
            for (int igroup = 1; igroup < count; igroup++)
            {
                pic = new PictureBox();
                makePartsPictureBox(igroup, false, pic);
                pic.Location = new Point(10, 10 + igroup * 70);
                pic.Click += new EventHandler(pictureBox_Click);
                //D&Dでパーツを移動する
                pic.AllowDrop = true;
                pic.DragEnter += new DragEventHandler(Parts_DragEnter);
                pic.DragDrop += new DragEventHandler(Parts_DragDrop);
                pic.Tag = igroup;
                panel_group.Controls.Add(pic);
                m_group_image.Add(pic);
            }
        }

        /// <summary>
        /// Redraws one group's thumbnail into a new bitmap: a 2 pixel frame (yellow when selected,
        /// black otherwise), the part colour inside it, and the group name on a back-colour box
        /// centred in the tile. Example: a name measuring 40 by 12 becomes a 45 by 14 box at (27.5,
        /// 23), with the text drawn at (30.5, 25).
        /// </summary>
        private void makePartsPictureBox(int index, bool select, PictureBox pic)
        {
            Size size = new Size(PART_WIDTH, PART_HEIGHT);
            pic.Size = size;
            Color part_color = m_part_color[index];
            Color back_color = m_back_color[index];
            Color text_color = m_text_color[index];
            string text = m_group_name[index];
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(bitmap);
            if (select)
            {
                g.FillRectangle(Brushes.Yellow, 0, 0, size.Width, size.Height);
            }
            else
            {
                g.FillRectangle(Brushes.Black, 0, 0, size.Width, size.Height);
            }
            // Colours with alpha below 255 blend with the frame colour already filled underneath.
            g.FillRectangle(new SolidBrush(part_color), 2, 2, size.Width - 4, size.Height - 4);
            SizeF text_size = g.MeasureString(text, panel_group.Font);
            text_size += new SizeF(5, 2); //余白
            g.FillRectangle(new SolidBrush(back_color), 
                    (size.Width - text_size.Width) / 2,
                    (size.Height - text_size.Height) / 2,
                    text_size.Width,
                    text_size.Height);
            g.DrawString(text, panel_group.Font, new SolidBrush(text_color), 
                    (size.Width - text_size.Width) / 2 + 3,
                    (size.Height - text_size.Height) / 2 + 2
                    );
            pic.Image = bitmap;
        }

        private void label_part_color_Click(object sender, EventArgs e)
        {
            // Group 0 cannot be recoloured, so clicks are ignored while it is selected.
            int index = selected_image;
            if (index <= 0) return;
            ColorDialog dlg = new ColorDialog();
            dlg.Color = ((Label)sender).BackColor;
            // The dialog's custom colours offer group 0's colour of the same kind and the label's
            // current colour, as Win32 values with duplicates removed.
            List<int> colors = new List<int>();
            if (sender == label_part_color)
            {
                colors.Add(ColorTranslator.ToWin32(m_part_color[0]));
            }
            else if (sender == label_back_color)
            {
                colors.Add(ColorTranslator.ToWin32(m_back_color[0]));
            }
            else if (sender == label_text_color)
            {
                colors.Add(ColorTranslator.ToWin32(m_text_color[0]));
            }
            colors.Add(ColorTranslator.ToWin32(dlg.Color));
            dlg.CustomColors = colors.Distinct().ToArray();
            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            ((Label)sender).BackColor = dlg.Color;
            // Only the RGB of the dialog's choice is taken; the group's existing alpha is kept.
            if (sender == label_part_color)
            {
                m_part_color[index] = Color.FromArgb(m_part_color[index].A, dlg.Color.R, dlg.Color.G, dlg.Color.B);
            }
            else if (sender == label_back_color)
            {
                m_back_color[index] = Color.FromArgb(m_back_color[index].A, dlg.Color.R, dlg.Color.G, dlg.Color.B);
            }
            else if (sender == label_text_color)
            {
                m_text_color[index] = Color.FromArgb(m_text_color[index].A, dlg.Color.R, dlg.Color.G, dlg.Color.B);
            }
            makePartsPictureBox(index, true, m_group_image[index]);
        }

        private void pictureBox_Click(object sender, EventArgs e)
        {
            // IndexOf gives -1 for a box not in the list, which selectGroup ignores.
            int no = m_group_image.IndexOf((PictureBox)sender);
            selectGroup(no);
        }

        private void selectGroup(int no)
        {
            if (no < 0) return;
            // Group 0 gets a read-only name, default cursors and disabled opacity boxes; every
            // other group re-enables them.
            if (no == 0)
            {
                textBox_group_name.ReadOnly = true;
                textBox_group_name.Cursor = Cursors.Default;
                label_part_color.Cursor = label_back_color.Cursor = label_text_color.Cursor = Cursors.Default;
                numericUpDown_part_color.Enabled = false;
                numericUpDown_back_color.Enabled = false;
                numericUpDown_text_color.Enabled = false;
            }
            else
            {
                textBox_group_name.ReadOnly = false;
                textBox_group_name.Cursor = Cursors.IBeam;
                label_part_color.Cursor = label_back_color.Cursor = label_text_color.Cursor = Cursors.Hand;
                numericUpDown_part_color.Enabled = true;
                numericUpDown_back_color.Enabled = true;
                numericUpDown_text_color.Enabled = true;
            }
            // The old selection is redrawn plain before selected_image moves, and then the new one
            // is drawn highlighted; when the same group is clicked again, both redraws hit the
            // same thumbnail.
            makePartsPictureBox(selected_image, false, m_group_image[selected_image]);
            selected_image = no;
            makePartsPictureBox(selected_image, true, m_group_image[selected_image]);

            listBox_Parts.Items.Clear();
            // List box rows follow the order of m_part_group[no], so a row index is also a
            // position in that list, which the drop handler relies on.
            for (int ipart = 0; ipart < m_part_group[no].Count; ipart++)
            {
                listBox_Parts.Items.Add(m_part_name[m_part_group[no][ipart]]);
            }
            // Labels show the colour fully opaque, whatever its stored alpha.
            label_part_color.BackColor = Color.FromArgb(255, m_part_color[no]);
            label_back_color.BackColor = Color.FromArgb(255, m_back_color[no]);
            label_text_color.BackColor = Color.FromArgb(255, m_text_color[no]);
            textBox_group_name.Text = m_group_name[no];
            // Alpha 0..255 is shown as a percentage. Assigning Value raises ValueChanged when the
            // value differs, and the handler converts back: alpha 128 gives 50.196..., and
            // 50.196... times 2.55 rounds back to 128.
            numericUpDown_part_color.Value = (decimal)(m_part_color[no].A / 2.55);
            numericUpDown_back_color.Value = (decimal)(m_back_color[no].A / 2.55);
            numericUpDown_text_color.Value = (decimal)(m_text_color[no].A / 2.55);
        }

        private void panel_group_MouseEnter(object sender, EventArgs e)
        {
            panel_group.Focus();
        }

        /// <summary>
        /// Starts a drag only when parts are selected, the pointer is over the empty area of the
        /// list rather than over an item, and the left button is held.
        /// </summary>
        private void listBox_Parts_MouseMove(object sender, MouseEventArgs e)
        {
            //アイテムを選択していなければ何もしない
            if (listBox_Parts.SelectedIndices.Count <= 0)
            {
                return;
            }
            //空白行の下をクリックしたか調べる
            if (listBox_Parts.IndexFromPoint(e.Location) >= 0)
            {
                return;
            }
            //マウスの左ボタンが押されているか調べる
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                // Only the first selected row's text is carried; the drop handler moves every
                // selected row regardless.
                string data = listBox_Parts.SelectedItem.ToString();
                //ドラッグ開始
                listBox_Parts.DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll);
            }
        }

        //ドロップされたとき
        private void Parts_DragDrop(object sender, DragEventArgs e)
        {
            //ドロップされたデータが文字列か調べる
            if (!e.Data.GetDataPresent(typeof(string)))
            {
                return;
            }
            //ドロップされたデータを取得
            string data = (string)e.Data.GetData(typeof(string));
            // Strings that don't match a currently selected row are ignored.
            if (!this.listBox_Parts.SelectedItems.Contains(data))
            {
                return;
            }
            //行き先のグループ番号。PictureBoxのTagに入れてある
            //現在のグループから削除し、新しいグループに追加する
            int to_group = (int)(((PictureBox)sender).Tag);
            List<int> selected_index = new List<int>();
            for (int ipart = 0; ipart < listBox_Parts.SelectedIndices.Count; ipart++)
            {
                selected_index.Add(listBox_Parts.SelectedIndices[ipart]);
            }
            // SelectedIndices is ascending, so walking backwards removes higher rows first and the
            // lower indices stay valid. Example: rows 1 and 3 of a group holding [4, 7, 9, 12]
            // move 12 and then 7, leaving [4, 9]; the target gets both and is then sorted.
            for (int ipart = selected_index.Count - 1; ipart >= 0; ipart--)
            {
                listBox_Parts.Items.RemoveAt(selected_index[ipart]);
                m_part_group[to_group].Add(m_part_group[selected_image][selected_index[ipart]]);
                m_part_group[selected_image].RemoveAt(selected_index[ipart]);
            }
            m_part_group[to_group].Sort();
        }

        private void Parts_DragEnter(object sender, DragEventArgs e)
        {
            // Dropping onto the group currently shown is refused; other groups accept string data
            // as a copy.
            if (selected_image == (int)((PictureBox)sender).Tag)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            //ドラッグされているデータが文字列か調べる
            if (e.Data.GetDataPresent(typeof(string)))
            {
                //ドラッグされているデータが文字列ならば、ドラッグドロップ操作を「コピー」にする
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                //ドラッグされているデータが文字列でないならば、ドラッグドロップ操作を無効にする
                e.Effect = DragDropEffects.None;
            }
        }


        private void textBox_group_name_Leave(object sender, EventArgs e)
        {
            // Commits the edited name when focus leaves the box and redraws the selected thumbnail
            // with it.
            int selected_group = selected_image;
            if (selected_group < 0) return;
            m_group_name[selected_group] = textBox_group_name.Text;
            makePartsPictureBox(selected_group, true, m_group_image[selected_group]);
        }

        /// <summary>
        /// Converts the percentage to alpha: 50 gives Math.Round(127.5), which rounds to the even
        /// 128, and 100 gives 255. RGB stays unchanged, and the selected group's thumbnail is
        /// redrawn.
        /// </summary>
        private void numericUpDown_part_color_ValueChanged(object sender, EventArgs e)
        {
            m_part_color[selected_image] = Color.FromArgb(
                    (int)Math.Round((double)numericUpDown_part_color.Value * 2.55),
                    m_part_color[selected_image].R,
                    m_part_color[selected_image].G,
                    m_part_color[selected_image].B);
            makePartsPictureBox(selected_image, false, m_group_image[selected_image]);
        }

        /// <summary>
        /// Same conversion as the part colour box, applied to the back colour.
        /// </summary>
        private void numericUpDown_back_color_ValueChanged(object sender, EventArgs e)
        {
            m_back_color[selected_image] = Color.FromArgb(
                    (int)Math.Round((double)numericUpDown_back_color.Value * 2.55),
                    m_back_color[selected_image].R,
                    m_back_color[selected_image].G,
                    m_back_color[selected_image].B);
            makePartsPictureBox(selected_image, false, m_group_image[selected_image]);
        }

        /// <summary>
        /// Same conversion, applied to the text colour.
        /// </summary>
        private void numericUpDown_text_color_ValueChanged(object sender, EventArgs e)
        {
            m_text_color[selected_image] = Color.FromArgb(
                    (int)Math.Round((double)numericUpDown_text_color.Value * 2.55),
                    m_text_color[selected_image].R,
                    m_text_color[selected_image].G,
                    m_text_color[selected_image].B);
            makePartsPictureBox(selected_image, false, m_group_image[selected_image]);
        }

    }
}
