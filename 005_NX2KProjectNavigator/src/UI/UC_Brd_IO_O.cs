/*
 * Builds a white table of 16 rows for an output board, each row holding a bit label, a bit name
 * text box and a drop-down of ON, OFF or Msg.保持. The designer code places every control by column
 * and row, and the constructor then fills all 16 drop-downs and selects Msg.保持 in each. InitBITNo
 * must be called with a board ID before the labels show bit numbers. The text boxes and drop-downs
 * are public, so outer code reads and writes their values directly.
 */
namespace NX2K_Project_Navigator.UI
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    //------------------------------------------
    /// <summary>
    /// 出力ボード槽の詳細ｺﾝﾄﾛｰﾙ
    /// </summary>
    public class UC_Brd_IO_O : System.Windows.Forms.UserControl
    {
        #region const
        /// <summary>
        /// The drop-down list and the bit labels are built from these strings.
        /// </summary>
        public static class Msg
        {
            public const string ビット = "ビット";
            public const string 保持 = "保持";
        }
        #endregion

        #region Designer
        private IContainer components;
        private CC_lblCaption2 lblBit1;
        private CC_lblCaption2 lblBit2;
        private CC_lblCaption2 lblBit3;
        private CC_lblCaption2 lblBit4;
        private CC_lblCaption2 lblBit5;
        private CC_lblCaption2 lblBit6;
        private CC_lblCaption2 lblBit7;
        private CC_lblCaption2 lblBit8;
        private CC_lblCaption2 lblBit9;
        private CC_lblCaption2 lblBit10;
        private CC_lblCaption2 lblBit11;
        private CC_lblCaption2 lblBit12;
        private CC_lblCaption2 lblBit13;
        private CC_lblCaption2 lblBit14;
        private CC_lblCaption2 lblBit15;
        private CC_lblCaption2 lblBit16;
        public CC_TxtBox txtBitName1;
        public CC_TxtBox txtBitName2;
        public CC_TxtBox txtBitName3;
        public CC_TxtBox txtBitName4;
        public CC_TxtBox txtBitName5;
        public CC_TxtBox txtBitName6;
        public CC_TxtBox txtBitName7;
        public CC_TxtBox txtBitName9;
        public CC_TxtBox txtBitName8;
        public CC_TxtBox txtBitName10;
        public CC_TxtBox txtBitName11;
        public CC_TxtBox txtBitName12;
        public CC_TxtBox txtBitName14;
        public CC_TxtBox txtBitName13;
        public CC_TxtBox txtBitName15;
        public CC_TxtBox txtBitName16;
        public TableLayoutPanel tlp;
        private CC_lblCaption cC_lblCaption1;
        private CC_lblCaption cC_lblCaption2;
        private CC_lblCaption cC_lblCaption3;
        public CC_CmbBox txtStopValue2;
        public CC_CmbBox txtStopValue3;
        public CC_CmbBox txtStopValue4;
        public CC_CmbBox txtStopValue5;
        public CC_CmbBox txtStopValue6;
        public CC_CmbBox txtStopValue7;
        public CC_CmbBox txtStopValue8;
        public CC_CmbBox txtStopValue9;
        public CC_CmbBox txtStopValue10;
        public CC_CmbBox txtStopValue11;
        public CC_CmbBox txtStopValue12;
        public CC_CmbBox txtStopValue13;
        public CC_CmbBox txtStopValue14;
        public CC_CmbBox txtStopValue15;
        public CC_CmbBox txtStopValue16;
        public CC_CmbBox txtStopValue1;
        #endregion

        #region 初期処理
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public UC_Brd_IO_O()
        {
            this.InitializeComponent();

            // The drop-downs are looked up by name in the table's own controls, so they depend on
            // the names the designer sets.
            var crl = this.tlp.Controls;

            for (int i = 1; i <= 16; i++)
            {
                // The ControlCollection string indexer returns null for a name it cannot find, so
                // renaming a drop-down makes the next line throw.
                System.Windows.Forms.ComboBox cmb =
                    (System.Windows.Forms.ComboBox)crl[string.Format("txtStopValue{0}", i)];
                
                // Each drop-down gets its own BindingContext, so its binding position is kept
                // apart from the context it would otherwise take from its parent.
                cmb.BindingContext = new BindingContext();
                cmb.DataSource = new string[] { "ON", "OFF", Msg.保持 };
                // Set after DataSource, because the item must already be in the list; this makes
                // Msg.保持 the starting choice for every bit.
                cmb.SelectedItem = Msg.保持;
            }
        }

        /// <summary>
        /// Numbers the 16 labels for one board, with 16 bits per board.
        /// </summary>
        public void InitBITNo(int BoardID)
        {
            // The list order fixes which label gets which number, so lblBit1 is first.
            List<Label> lbls = new List<Label>()
            {
                this.lblBit1, this.lblBit2, this.lblBit3, this.lblBit4, this.lblBit5,
                this.lblBit6, this.lblBit7, this.lblBit8, this.lblBit9, this.lblBit10,
                this.lblBit11, this.lblBit12, this.lblBit13, this.lblBit14, this.lblBit15, this.lblBit16
            };

            int i = 1;

            foreach (Label lbl in lbls)
            {
                // For BoardID 2 and i = 1, (2 - 1) * 16 + 1 = 17, shown as 0017; board 1 gives
                // 0001 to 0016.
                lbl.Text = Msg.ビット + ((BoardID - 1) * 16 + i).ToString("D4");
                i++;
            }
        }

        /// <summary>
        /// 必要なリソースを破棄してください。
        /// </summary>
        /// <param name="disposing">disposing です。リソースが破棄される場合はtrue、そうでなければ false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Brd_IO_O));
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.lblBit16 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit1 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.txtBitName1 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName2 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName3 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.lblBit2 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit3 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit4 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit5 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit6 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit7 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit8 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit9 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit10 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit11 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit12 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit13 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.lblBit14 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.txtBitName4 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName5 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName6 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName7 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName9 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName8 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName10 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName11 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName12 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName14 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName13 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName15 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.txtBitName16 = new NX2K_Project_Navigator.UI.CC_TxtBox();
            this.lblBit15 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption1 = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.cC_lblCaption2 = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.cC_lblCaption3 = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.txtStopValue2 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue3 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue4 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue5 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue6 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue7 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue8 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue9 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue10 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue11 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue12 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue13 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue14 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue15 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue16 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.txtStopValue1 = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            resources.ApplyResources(this.tlp, "tlp");
            this.tlp.BackColor = System.Drawing.Color.White;
            this.tlp.Controls.Add(this.lblBit16, 0, 16);
            this.tlp.Controls.Add(this.lblBit1, 0, 1);
            this.tlp.Controls.Add(this.txtBitName1, 1, 1);
            this.tlp.Controls.Add(this.txtBitName2, 1, 2);
            this.tlp.Controls.Add(this.txtBitName3, 1, 3);
            this.tlp.Controls.Add(this.lblBit2, 0, 2);
            this.tlp.Controls.Add(this.lblBit3, 0, 3);
            this.tlp.Controls.Add(this.lblBit4, 0, 4);
            this.tlp.Controls.Add(this.lblBit5, 0, 5);
            this.tlp.Controls.Add(this.lblBit6, 0, 6);
            this.tlp.Controls.Add(this.lblBit7, 0, 7);
            this.tlp.Controls.Add(this.lblBit8, 0, 8);
            this.tlp.Controls.Add(this.lblBit9, 0, 9);
            this.tlp.Controls.Add(this.lblBit10, 0, 10);
            this.tlp.Controls.Add(this.lblBit11, 0, 11);
            this.tlp.Controls.Add(this.lblBit12, 0, 12);
            this.tlp.Controls.Add(this.lblBit13, 0, 13);
            this.tlp.Controls.Add(this.lblBit14, 0, 14);
            this.tlp.Controls.Add(this.txtBitName4, 1, 4);
            this.tlp.Controls.Add(this.txtBitName5, 1, 5);
            this.tlp.Controls.Add(this.txtBitName6, 1, 6);
            this.tlp.Controls.Add(this.txtBitName7, 1, 7);
            this.tlp.Controls.Add(this.txtBitName9, 1, 9);
            this.tlp.Controls.Add(this.txtBitName8, 1, 8);
            this.tlp.Controls.Add(this.txtBitName10, 1, 10);
            this.tlp.Controls.Add(this.txtBitName11, 1, 11);
            this.tlp.Controls.Add(this.txtBitName12, 1, 12);
            this.tlp.Controls.Add(this.txtBitName14, 1, 14);
            this.tlp.Controls.Add(this.txtBitName13, 1, 13);
            this.tlp.Controls.Add(this.txtBitName15, 1, 15);
            this.tlp.Controls.Add(this.txtBitName16, 1, 16);
            this.tlp.Controls.Add(this.lblBit15, 0, 15);
            this.tlp.Controls.Add(this.cC_lblCaption1, 0, 0);
            this.tlp.Controls.Add(this.cC_lblCaption2, 1, 0);
            this.tlp.Controls.Add(this.cC_lblCaption3, 2, 0);
            this.tlp.Controls.Add(this.txtStopValue2, 2, 2);
            this.tlp.Controls.Add(this.txtStopValue3, 2, 3);
            this.tlp.Controls.Add(this.txtStopValue4, 2, 4);
            this.tlp.Controls.Add(this.txtStopValue5, 2, 5);
            this.tlp.Controls.Add(this.txtStopValue6, 2, 6);
            this.tlp.Controls.Add(this.txtStopValue7, 2, 7);
            this.tlp.Controls.Add(this.txtStopValue8, 2, 8);
            this.tlp.Controls.Add(this.txtStopValue9, 2, 9);
            this.tlp.Controls.Add(this.txtStopValue10, 2, 10);
            this.tlp.Controls.Add(this.txtStopValue11, 2, 11);
            this.tlp.Controls.Add(this.txtStopValue12, 2, 12);
            this.tlp.Controls.Add(this.txtStopValue13, 2, 13);
            this.tlp.Controls.Add(this.txtStopValue14, 2, 14);
            this.tlp.Controls.Add(this.txtStopValue15, 2, 15);
            this.tlp.Controls.Add(this.txtStopValue16, 2, 16);
            this.tlp.Controls.Add(this.txtStopValue1, 2, 1);
            this.tlp.Name = "tlp";
            // 
            // lblBit16
            // 
            resources.ApplyResources(this.lblBit16, "lblBit16");
            this.lblBit16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit16.ForeColor = System.Drawing.Color.Black;
            this.lblBit16.Name = "lblBit16";
            // 
            // lblBit1
            // 
            resources.ApplyResources(this.lblBit1, "lblBit1");
            this.lblBit1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit1.ForeColor = System.Drawing.Color.Black;
            this.lblBit1.Name = "lblBit1";
            // 
            // txtBitName1
            // 
            this.txtBitName1.BackColor = System.Drawing.Color.White;
            this.txtBitName1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName1, "txtBitName1");
            this.txtBitName1.Name = "txtBitName1";
            // 
            // txtBitName2
            // 
            this.txtBitName2.BackColor = System.Drawing.Color.White;
            this.txtBitName2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName2, "txtBitName2");
            this.txtBitName2.Name = "txtBitName2";
            // 
            // txtBitName3
            // 
            this.txtBitName3.BackColor = System.Drawing.Color.White;
            this.txtBitName3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName3, "txtBitName3");
            this.txtBitName3.Name = "txtBitName3";
            // 
            // lblBit2
            // 
            resources.ApplyResources(this.lblBit2, "lblBit2");
            this.lblBit2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit2.ForeColor = System.Drawing.Color.Black;
            this.lblBit2.Name = "lblBit2";
            // 
            // lblBit3
            // 
            resources.ApplyResources(this.lblBit3, "lblBit3");
            this.lblBit3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit3.ForeColor = System.Drawing.Color.Black;
            this.lblBit3.Name = "lblBit3";
            // 
            // lblBit4
            // 
            resources.ApplyResources(this.lblBit4, "lblBit4");
            this.lblBit4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit4.ForeColor = System.Drawing.Color.Black;
            this.lblBit4.Name = "lblBit4";
            // 
            // lblBit5
            // 
            resources.ApplyResources(this.lblBit5, "lblBit5");
            this.lblBit5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit5.ForeColor = System.Drawing.Color.Black;
            this.lblBit5.Name = "lblBit5";
            // 
            // lblBit6
            // 
            resources.ApplyResources(this.lblBit6, "lblBit6");
            this.lblBit6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit6.ForeColor = System.Drawing.Color.Black;
            this.lblBit6.Name = "lblBit6";
            // 
            // lblBit7
            // 
            resources.ApplyResources(this.lblBit7, "lblBit7");
            this.lblBit7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit7.ForeColor = System.Drawing.Color.Black;
            this.lblBit7.Name = "lblBit7";
            // 
            // lblBit8
            // 
            resources.ApplyResources(this.lblBit8, "lblBit8");
            this.lblBit8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit8.ForeColor = System.Drawing.Color.Black;
            this.lblBit8.Name = "lblBit8";
            // 
            // lblBit9
            // 
            resources.ApplyResources(this.lblBit9, "lblBit9");
            this.lblBit9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit9.ForeColor = System.Drawing.Color.Black;
            this.lblBit9.Name = "lblBit9";
            // 
            // lblBit10
            // 
            resources.ApplyResources(this.lblBit10, "lblBit10");
            this.lblBit10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit10.ForeColor = System.Drawing.Color.Black;
            this.lblBit10.Name = "lblBit10";
            // 
            // lblBit11
            // 
            resources.ApplyResources(this.lblBit11, "lblBit11");
            this.lblBit11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit11.ForeColor = System.Drawing.Color.Black;
            this.lblBit11.Name = "lblBit11";
            // 
            // lblBit12
            // 
            resources.ApplyResources(this.lblBit12, "lblBit12");
            this.lblBit12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit12.ForeColor = System.Drawing.Color.Black;
            this.lblBit12.Name = "lblBit12";
            // 
            // lblBit13
            // 
            resources.ApplyResources(this.lblBit13, "lblBit13");
            this.lblBit13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit13.ForeColor = System.Drawing.Color.Black;
            this.lblBit13.Name = "lblBit13";
            // 
            // lblBit14
            // 
            resources.ApplyResources(this.lblBit14, "lblBit14");
            this.lblBit14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit14.ForeColor = System.Drawing.Color.Black;
            this.lblBit14.Name = "lblBit14";
            // 
            // txtBitName4
            // 
            this.txtBitName4.BackColor = System.Drawing.Color.White;
            this.txtBitName4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName4, "txtBitName4");
            this.txtBitName4.Name = "txtBitName4";
            // 
            // txtBitName5
            // 
            this.txtBitName5.BackColor = System.Drawing.Color.White;
            this.txtBitName5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName5, "txtBitName5");
            this.txtBitName5.Name = "txtBitName5";
            // 
            // txtBitName6
            // 
            this.txtBitName6.BackColor = System.Drawing.Color.White;
            this.txtBitName6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName6, "txtBitName6");
            this.txtBitName6.Name = "txtBitName6";
            // 
            // txtBitName7
            // 
            this.txtBitName7.BackColor = System.Drawing.Color.White;
            this.txtBitName7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName7, "txtBitName7");
            this.txtBitName7.Name = "txtBitName7";
            // 
            // txtBitName9
            // 
            this.txtBitName9.BackColor = System.Drawing.Color.White;
            this.txtBitName9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName9, "txtBitName9");
            this.txtBitName9.Name = "txtBitName9";
            // 
            // txtBitName8
            // 
            this.txtBitName8.BackColor = System.Drawing.Color.White;
            this.txtBitName8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName8, "txtBitName8");
            this.txtBitName8.Name = "txtBitName8";
            // 
            // txtBitName10
            // 
            this.txtBitName10.BackColor = System.Drawing.Color.White;
            this.txtBitName10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName10, "txtBitName10");
            this.txtBitName10.Name = "txtBitName10";
            // 
            // txtBitName11
            // 
            this.txtBitName11.BackColor = System.Drawing.Color.White;
            this.txtBitName11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName11, "txtBitName11");
            this.txtBitName11.Name = "txtBitName11";
            // 
            // txtBitName12
            // 
            this.txtBitName12.BackColor = System.Drawing.Color.White;
            this.txtBitName12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName12, "txtBitName12");
            this.txtBitName12.Name = "txtBitName12";
            // 
            // txtBitName14
            // 
            this.txtBitName14.BackColor = System.Drawing.Color.White;
            this.txtBitName14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName14, "txtBitName14");
            this.txtBitName14.Name = "txtBitName14";
            // 
            // txtBitName13
            // 
            this.txtBitName13.BackColor = System.Drawing.Color.White;
            this.txtBitName13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName13, "txtBitName13");
            this.txtBitName13.Name = "txtBitName13";
            // 
            // txtBitName15
            // 
            this.txtBitName15.BackColor = System.Drawing.Color.White;
            this.txtBitName15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName15, "txtBitName15");
            this.txtBitName15.Name = "txtBitName15";
            // 
            // txtBitName16
            // 
            this.txtBitName16.BackColor = System.Drawing.Color.White;
            this.txtBitName16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtBitName16, "txtBitName16");
            this.txtBitName16.Name = "txtBitName16";
            // 
            // lblBit15
            // 
            resources.ApplyResources(this.lblBit15, "lblBit15");
            this.lblBit15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblBit15.ForeColor = System.Drawing.Color.Black;
            this.lblBit15.Name = "lblBit15";
            // 
            // cC_lblCaption1
            // 
            resources.ApplyResources(this.cC_lblCaption1, "cC_lblCaption1");
            this.cC_lblCaption1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.cC_lblCaption1.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption1.Name = "cC_lblCaption1";
            // 
            // cC_lblCaption2
            // 
            resources.ApplyResources(this.cC_lblCaption2, "cC_lblCaption2");
            this.cC_lblCaption2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.cC_lblCaption2.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption2.Name = "cC_lblCaption2";
            // 
            // cC_lblCaption3
            // 
            resources.ApplyResources(this.cC_lblCaption3, "cC_lblCaption3");
            this.cC_lblCaption3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.cC_lblCaption3.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption3.Name = "cC_lblCaption3";
            // 
            // txtStopValue2
            // 
            this.txtStopValue2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue2, "txtStopValue2");
            this.txtStopValue2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue2.Name = "txtStopValue2";
            // 
            // txtStopValue3
            // 
            this.txtStopValue3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue3, "txtStopValue3");
            this.txtStopValue3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue3.Name = "txtStopValue3";
            // 
            // txtStopValue4
            // 
            this.txtStopValue4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue4, "txtStopValue4");
            this.txtStopValue4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue4.Name = "txtStopValue4";
            // 
            // txtStopValue5
            // 
            this.txtStopValue5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue5, "txtStopValue5");
            this.txtStopValue5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue5.Name = "txtStopValue5";
            // 
            // txtStopValue6
            // 
            this.txtStopValue6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue6, "txtStopValue6");
            this.txtStopValue6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue6.Name = "txtStopValue6";
            // 
            // txtStopValue7
            // 
            this.txtStopValue7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue7, "txtStopValue7");
            this.txtStopValue7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue7.Name = "txtStopValue7";
            // 
            // txtStopValue8
            // 
            this.txtStopValue8.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue8, "txtStopValue8");
            this.txtStopValue8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue8.Name = "txtStopValue8";
            // 
            // txtStopValue9
            // 
            this.txtStopValue9.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue9, "txtStopValue9");
            this.txtStopValue9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue9.Name = "txtStopValue9";
            // 
            // txtStopValue10
            // 
            this.txtStopValue10.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue10, "txtStopValue10");
            this.txtStopValue10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue10.Name = "txtStopValue10";
            // 
            // txtStopValue11
            // 
            this.txtStopValue11.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue11, "txtStopValue11");
            this.txtStopValue11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue11.Name = "txtStopValue11";
            // 
            // txtStopValue12
            // 
            this.txtStopValue12.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue12, "txtStopValue12");
            this.txtStopValue12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue12.Name = "txtStopValue12";
            // 
            // txtStopValue13
            // 
            this.txtStopValue13.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue13, "txtStopValue13");
            this.txtStopValue13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue13.Name = "txtStopValue13";
            // 
            // txtStopValue14
            // 
            this.txtStopValue14.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue14, "txtStopValue14");
            this.txtStopValue14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue14.Name = "txtStopValue14";
            // 
            // txtStopValue15
            // 
            this.txtStopValue15.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue15, "txtStopValue15");
            this.txtStopValue15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue15.Name = "txtStopValue15";
            // 
            // txtStopValue16
            // 
            this.txtStopValue16.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue16, "txtStopValue16");
            this.txtStopValue16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue16.Name = "txtStopValue16";
            // 
            // txtStopValue1
            // 
            this.txtStopValue1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtStopValue1, "txtStopValue1");
            this.txtStopValue1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStopValue1.Name = "txtStopValue1";
            // 
            // UC_Brd_IO_O
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp);
            this.Name = "UC_Brd_IO_O";
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
