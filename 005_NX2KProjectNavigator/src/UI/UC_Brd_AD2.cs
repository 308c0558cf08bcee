/*
 * Settings panel for one analog-input channel. A channel name and comment control sits above a
 * table that holds the scale maximum, minimum and unit, the input range and the moving-average
 * count. Callers read and write the name and comment through this control. They reach the two
 * combo boxes through properties and the scale text boxes as public fields.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;


namespace NX2K_Project_Navigator.UI
{
    public class UC_Brd_AD2 : UserControl
    {
        #region フィールド
        private System.ComponentModel.IContainer components = null;
        private UC_Ch uC_Ch1;
        private System.Windows.Forms.TableLayoutPanel tlpCh1;
        private CC_lblCaption2 cC_lblCaption21;
        private CC_lblCaption2 cc2Lbl3;
        private CC_lblCaption2 cc2Lbl2;
        private CC_lblCaption2 cc2Lbl1;
        public CC_TxtBox textScalUnit;
        public CC_TxtBox_Number txtMinScale;
        public CC_TxtBox_Number txtMaxScale;
        private CC_lblCaption lblSettings;
        private CC_CmbBox cmbChInputRange;
        private CC_lblCaption2 cC_lblCaption22;
        private CC_CmbBox cbMoveAvgCnt;
        #endregion

        /// <summary>
        /// チャンネル名
        /// </summary>
        public string ChName
        {
            get
            {
                return this.uC_Ch1.ChName; 
            }
            set
            {
                this.uC_Ch1.ChName = value;
            }
        }

        /// <summary>
        /// チャンネルコメント
        /// </summary>
        public string ChComment
        {
            get
            {
                return this.uC_Ch1.ChComment;
            }
            set
            {
                this.uC_Ch1.ChComment = value;
            }
        }

        /// <summary>
        /// コンボボックスのアイテムを取得する
        /// </summary>
        public CC_CmbBox InputRange
        {
            get
            {
                return cmbChInputRange;
            }
            // Replaces only the field reference. The combo box already placed in the table stays
            // there and is no longer reachable through this property.
            set
            {
                cmbChInputRange = value;
            }
        }

        /// <summary>
        /// 移動平均点数のコンボボックスを取得する
        /// </summary>
        public CC_CmbBox MoveAvgCnt
        {
            get
            {
                return this.cbMoveAvgCnt;
            }
            // Like InputRange, this swaps the field without moving any control in the layout.
            set
            {
                cbMoveAvgCnt = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UC_Brd_AD2()
        {
            InitializeComponent();

            // Replaces the designer limits of 0 to 2147483647 with -32768 to 32767, so negative
            // scale values are accepted and values above 32767 are not.
            this.txtMaxScale.MinVal = -32768;
            this.txtMaxScale.MaxVal = 32767;
            this.txtMinScale.MinVal = -32768;
            this.txtMinScale.MaxVal = 32767;

            // レンジの一覧を取得
            foreach(var input in NX2KLibrary.ADInputRangeData.Values)
            {
                // Ranges are listed in the enumeration order of ADInputRangeData.Values.
                this.cmbChInputRange.Items.Add(input);
            }
            
            // The second entry is preselected, so the range list must hold at least two items or
            // setting the index throws.
            this.cmbChInputRange.SelectedIndex = 1;

            foreach(var item in BaseADBoard.GetMoveAvgUIValues())
            {
                this.cbMoveAvgCnt.Items.Add(item);
            }
            // The first moving-average option is the default, so GetMoveAvgUIValues must return at
            // least one item.
            this.cbMoveAvgCnt.SelectedIndex = 0;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Brd_AD2));
            this.tlpCh1 = new System.Windows.Forms.TableLayoutPanel();
            this.cC_lblCaption22 = new CC_lblCaption2();
            this.cmbChInputRange = new CC_CmbBox();
            this.cC_lblCaption21 = new CC_lblCaption2();
            this.cc2Lbl3 = new CC_lblCaption2();
            this.cc2Lbl2 = new CC_lblCaption2();
            this.cc2Lbl1 = new CC_lblCaption2();
            this.textScalUnit = new CC_TxtBox();
            this.txtMaxScale = new CC_TxtBox_Number();
            this.lblSettings = new CC_lblCaption();
            this.txtMinScale = new CC_TxtBox_Number();
            this.cbMoveAvgCnt = new CC_CmbBox();
            this.uC_Ch1 = new UC_Ch();
            this.tlpCh1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpCh1
            // 
            resources.ApplyResources(this.tlpCh1, "tlpCh1");
            this.tlpCh1.Controls.Add(this.cC_lblCaption22, 0, 5);
            this.tlpCh1.Controls.Add(this.cmbChInputRange, 1, 4);
            this.tlpCh1.Controls.Add(this.cC_lblCaption21, 0, 4);
            this.tlpCh1.Controls.Add(this.cc2Lbl3, 0, 3);
            this.tlpCh1.Controls.Add(this.cc2Lbl2, 0, 2);
            this.tlpCh1.Controls.Add(this.cc2Lbl1, 0, 1);
            this.tlpCh1.Controls.Add(this.textScalUnit, 1, 3);
            this.tlpCh1.Controls.Add(this.txtMaxScale, 1, 1);
            this.tlpCh1.Controls.Add(this.lblSettings, 0, 0);
            this.tlpCh1.Controls.Add(this.txtMinScale, 1, 2);
            this.tlpCh1.Controls.Add(this.cbMoveAvgCnt, 1, 5);
            this.tlpCh1.Name = "tlpCh1";
            // 
            // cC_lblCaption22
            // 
            resources.ApplyResources(this.cC_lblCaption22, "cC_lblCaption22");
            this.cC_lblCaption22.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
            this.cC_lblCaption22.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption22.Name = "cC_lblCaption22";
            // 
            // cmbChInputRange
            // 
            resources.ApplyResources(this.cmbChInputRange, "cmbChInputRange");
            this.cmbChInputRange.BackColor = System.Drawing.Color.White;
            this.cmbChInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChInputRange.FormattingEnabled = true;
            this.cmbChInputRange.Name = "cmbChInputRange";
            // 
            // cC_lblCaption21
            // 
            resources.ApplyResources(this.cC_lblCaption21, "cC_lblCaption21");
            this.cC_lblCaption21.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
            this.cC_lblCaption21.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption21.Name = "cC_lblCaption21";
            // 
            // cc2Lbl3
            // 
            resources.ApplyResources(this.cc2Lbl3, "cc2Lbl3");
            this.cc2Lbl3.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
            this.cc2Lbl3.ForeColor = System.Drawing.Color.Black;
            this.cc2Lbl3.Name = "cc2Lbl3";
            // 
            // cc2Lbl2
            // 
            resources.ApplyResources(this.cc2Lbl2, "cc2Lbl2");
            this.cc2Lbl2.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
            this.cc2Lbl2.ForeColor = System.Drawing.Color.Black;
            this.cc2Lbl2.Name = "cc2Lbl2";
            // 
            // cc2Lbl1
            // 
            resources.ApplyResources(this.cc2Lbl1, "cc2Lbl1");
            this.cc2Lbl1.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
            this.cc2Lbl1.ForeColor = System.Drawing.Color.Black;
            this.cc2Lbl1.Name = "cc2Lbl1";
            // 
            // textScalUnit
            // 
            this.textScalUnit.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textScalUnit, "textScalUnit");
            this.textScalUnit.Name = "textScalUnit";
            // 
            // txtMaxScale
            // 
            this.txtMaxScale.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMaxScale, "txtMaxScale");
            this.txtMaxScale.MaxVal = 2147483647D;
            this.txtMaxScale.MinVal = 0D;
            this.txtMaxScale.Name = "txtMaxScale";
            this.txtMaxScale.ShortcutsEnabled = false;
            // 
            // lblSettings
            // 
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.BackColor = System.Drawing.Color.FromArgb(82, 78, 77);
            this.tlpCh1.SetColumnSpan(this.lblSettings, 2);
            this.lblSettings.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblSettings.Name = "lblSettings";
            // 
            // txtMinScale
            // 
            this.txtMinScale.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMinScale, "txtMinScale");
            this.txtMinScale.MaxVal = 2147483647D;
            this.txtMinScale.MinVal = 0D;
            this.txtMinScale.Name = "txtMinScale";
            this.txtMinScale.ShortcutsEnabled = false;
            // 
            // cbMoveAvgCnt
            // 
            this.cbMoveAvgCnt.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cbMoveAvgCnt, "cbMoveAvgCnt");
            this.cbMoveAvgCnt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMoveAvgCnt.FormattingEnabled = true;
            this.cbMoveAvgCnt.Name = "cbMoveAvgCnt";
            // 
            // uC_Ch1
            // 
            this.uC_Ch1.ChComment = "";
            this.uC_Ch1.ChName = "";
            resources.ApplyResources(this.uC_Ch1, "uC_Ch1");
            this.uC_Ch1.Name = "uC_Ch1";
            // 
            // UC_Brd_AD2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uC_Ch1);
            this.Controls.Add(this.tlpCh1);
            this.Name = "UC_Brd_AD2";
            this.tlpCh1.ResumeLayout(false);
            this.tlpCh1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
