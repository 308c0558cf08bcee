namespace NX2K_Project_Navigator.UI
{
    partial class UC_Brd_SCI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Brd_SCI));
            this.table = new System.Windows.Forms.TableLayoutPanel();
            this.panelStartCode = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEndCode = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tblAscii = new System.Windows.Forms.TableLayoutPanel();
            this.lblStartCode = new CC_lblCaption2();
            this.lblEndCode = new CC_lblCaption2();
            this.cbStartCode1 = new CC_CmbBox();
            this.cbDataCategory = new CC_CmbBox();
            this.cc2Lbl3 = new CC_lblCaption2();
            this.lblSettings = new CC_lblCaption();
            this.cC_lblCaption21 = new CC_lblCaption2();
            this.cC_lblCaption22 = new CC_lblCaption2();
            this.cC_lblCaption23 = new CC_lblCaption2();
            this.cC_lblCaption24 = new CC_lblCaption2();
            this.cbBaudrate = new CC_CmbBox();
            this.cbDataLength = new CC_CmbBox();
            this.cbStopBit = new CC_CmbBox();
            this.cbParity = new CC_CmbBox();
            this.cbStartCode2 = new CC_CmbBox();
            this.cbStartCode3 = new CC_CmbBox();
            this.cbStartCode4 = new CC_CmbBox();
            this.cbEndCode1 = new CC_CmbBox();
            this.cbEndCode2 = new CC_CmbBox();
            this.cbEndCode3 = new CC_CmbBox();
            this.cbEndCode4 = new CC_CmbBox();
            this.cC_lblCaption2 = new CC_lblCaption();
            this.cC_lblCaption25 = new CC_lblCaption2();
            this.cC_lblCaption212 = new CC_lblCaption2();
            this.cC_lblCaption213 = new CC_lblCaption2();
            this.cC_lblCaption214 = new CC_lblCaption2();
            this.cC_lblCaption26 = new CC_lblCaption2();
            this.cC_lblCaption210 = new CC_lblCaption2();
            this.cC_lblCaption29 = new CC_lblCaption2();
            this.cC_lblCaption27 = new CC_lblCaption2();
            this.cC_lblCaption28 = new CC_lblCaption2();
            this.cC_lblCaption211 = new CC_lblCaption2();
            this.cC_lblCaption215 = new CC_lblCaption2();
            this.cC_lblCaption216 = new CC_lblCaption2();
            this.cC_lblCaption217 = new CC_lblCaption2();
            this.cC_lblCaption218 = new CC_lblCaption2();
            this.cC_lblCaption219 = new CC_lblCaption2();
            this.cC_lblCaption221 = new CC_lblCaption2();
            this.cC_lblCaption222 = new CC_lblCaption2();
            this.cC_lblCaption223 = new CC_lblCaption2();
            this.cC_lblCaption225 = new CC_lblCaption2();
            this.cC_lblCaption226 = new CC_lblCaption2();
            this.cC_lblCaption227 = new CC_lblCaption2();
            this.cC_lblCaption228 = new CC_lblCaption2();
            this.cC_lblCaption229 = new CC_lblCaption2();
            this.cC_lblCaption230 = new CC_lblCaption2();
            this.cC_lblCaption231 = new CC_lblCaption2();
            this.cC_lblCaption232 = new CC_lblCaption2();
            this.cC_lblCaption233 = new CC_lblCaption2();
            this.cC_lblCaption235 = new CC_lblCaption2();
            this.cC_lblCaption237 = new CC_lblCaption2();
            this.cC_lblCaption238 = new CC_lblCaption2();
            this.cC_lblCaption239 = new CC_lblCaption2();
            this.cC_lblCaption240 = new CC_lblCaption2();
            this.uC_Ch1 = new NX2K_Project_Navigator.UI.UC_Ch();
            this.table.SuspendLayout();
            this.panelStartCode.SuspendLayout();
            this.panelEndCode.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tblAscii.SuspendLayout();
            this.SuspendLayout();
            // 
            // table
            // 
            resources.ApplyResources(this.table, "table");
            this.table.Controls.Add(this.cbDataCategory, 1, 1);
            this.table.Controls.Add(this.cc2Lbl3, 0, 1);
            this.table.Controls.Add(this.lblSettings, 0, 0);
            this.table.Controls.Add(this.cC_lblCaption21, 0, 2);
            this.table.Controls.Add(this.cC_lblCaption22, 0, 3);
            this.table.Controls.Add(this.cC_lblCaption23, 0, 4);
            this.table.Controls.Add(this.cC_lblCaption24, 0, 5);
            this.table.Controls.Add(this.cbBaudrate, 1, 2);
            this.table.Controls.Add(this.cbDataLength, 1, 3);
            this.table.Controls.Add(this.cbStopBit, 1, 4);
            this.table.Controls.Add(this.cbParity, 1, 5);
            this.table.Name = "table";
            // 
            // panelStartCode
            // 
            this.panelStartCode.Controls.Add(this.cbStartCode1);
            this.panelStartCode.Controls.Add(this.cbStartCode2);
            this.panelStartCode.Controls.Add(this.cbStartCode3);
            this.panelStartCode.Controls.Add(this.cbStartCode4);
            resources.ApplyResources(this.panelStartCode, "panelStartCode");
            this.panelStartCode.Name = "panelStartCode";
            // 
            // panelEndCode
            // 
            this.panelEndCode.Controls.Add(this.cbEndCode1);
            this.panelEndCode.Controls.Add(this.cbEndCode2);
            this.panelEndCode.Controls.Add(this.cbEndCode3);
            this.panelEndCode.Controls.Add(this.cbEndCode4);
            resources.ApplyResources(this.panelEndCode, "panelEndCode");
            this.panelEndCode.Name = "panelEndCode";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption25, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption212, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption213, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption214, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption26, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption210, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption29, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption27, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption28, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption211, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption215, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption216, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption217, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption218, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption219, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption221, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption222, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption223, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption225, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption226, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption227, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption228, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption229, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption230, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption231, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption232, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption233, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption235, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption237, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption238, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption239, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption240, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tblAscii
            // 
            resources.ApplyResources(this.tblAscii, "tblAscii");
            this.tblAscii.Controls.Add(this.lblStartCode, 0, 0);
            this.tblAscii.Controls.Add(this.lblEndCode, 0, 1);
            this.tblAscii.Controls.Add(this.panelStartCode, 1, 0);
            this.tblAscii.Controls.Add(this.panelEndCode, 1, 1);
            this.tblAscii.Name = "tblAscii";
            // 
            // lblStartCode
            // 
            resources.ApplyResources(this.lblStartCode, "lblStartCode");
            this.lblStartCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblStartCode.ForeColor = System.Drawing.Color.Black;
            this.lblStartCode.Name = "lblStartCode";
            // 
            // lblEndCode
            // 
            resources.ApplyResources(this.lblEndCode, "lblEndCode");
            this.lblEndCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.lblEndCode.ForeColor = System.Drawing.Color.Black;
            this.lblEndCode.Name = "lblEndCode";
            // 
            // cbStartCode1
            // 
            this.cbStartCode1.BackColor = System.Drawing.Color.White;
            this.cbStartCode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbStartCode1, "cbStartCode1");
            this.cbStartCode1.FormattingEnabled = true;
            this.cbStartCode1.Items.AddRange(new object[] {
            resources.GetString("cbStartCode1.Items"),
            resources.GetString("cbStartCode1.Items1"),
            resources.GetString("cbStartCode1.Items2"),
            resources.GetString("cbStartCode1.Items3"),
            resources.GetString("cbStartCode1.Items4"),
            resources.GetString("cbStartCode1.Items5"),
            resources.GetString("cbStartCode1.Items6"),
            resources.GetString("cbStartCode1.Items7"),
            resources.GetString("cbStartCode1.Items8"),
            resources.GetString("cbStartCode1.Items9"),
            resources.GetString("cbStartCode1.Items10")});
            this.cbStartCode1.Name = "cbStartCode1";
            // 
            // cbDataCategory
            // 
            this.cbDataCategory.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cbDataCategory, "cbDataCategory");
            this.cbDataCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataCategory.FormattingEnabled = true;
            this.cbDataCategory.Name = "cbDataCategory";
            // 
            // cc2Lbl3
            // 
            resources.ApplyResources(this.cc2Lbl3, "cc2Lbl3");
            this.cc2Lbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cc2Lbl3.ForeColor = System.Drawing.Color.Black;
            this.cc2Lbl3.Name = "cc2Lbl3";
            // 
            // lblSettings
            // 
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.table.SetColumnSpan(this.lblSettings, 2);
            this.lblSettings.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblSettings.Name = "lblSettings";
            // 
            // cC_lblCaption21
            // 
            resources.ApplyResources(this.cC_lblCaption21, "cC_lblCaption21");
            this.cC_lblCaption21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption21.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption21.Name = "cC_lblCaption21";
            // 
            // cC_lblCaption22
            // 
            resources.ApplyResources(this.cC_lblCaption22, "cC_lblCaption22");
            this.cC_lblCaption22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption22.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption22.Name = "cC_lblCaption22";
            // 
            // cC_lblCaption23
            // 
            resources.ApplyResources(this.cC_lblCaption23, "cC_lblCaption23");
            this.cC_lblCaption23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption23.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption23.Name = "cC_lblCaption23";
            // 
            // cC_lblCaption24
            // 
            resources.ApplyResources(this.cC_lblCaption24, "cC_lblCaption24");
            this.cC_lblCaption24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption24.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption24.Name = "cC_lblCaption24";
            // 
            // cbBaudrate
            // 
            this.cbBaudrate.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cbBaudrate, "cbBaudrate");
            this.cbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaudrate.FormattingEnabled = true;
            this.cbBaudrate.Name = "cbBaudrate";
            // 
            // cbDataLength
            // 
            this.cbDataLength.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cbDataLength, "cbDataLength");
            this.cbDataLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataLength.FormattingEnabled = true;
            this.cbDataLength.Name = "cbDataLength";
            // 
            // cbStopBit
            // 
            this.cbStopBit.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cbStopBit, "cbStopBit");
            this.cbStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStopBit.FormattingEnabled = true;
            this.cbStopBit.Name = "cbStopBit";
            // 
            // cbParity
            // 
            this.cbParity.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cbParity, "cbParity");
            this.cbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParity.FormattingEnabled = true;
            this.cbParity.Name = "cbParity";
            // 
            // cbStartCode2
            // 
            this.cbStartCode2.BackColor = System.Drawing.Color.White;
            this.cbStartCode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbStartCode2, "cbStartCode2");
            this.cbStartCode2.FormattingEnabled = true;
            this.cbStartCode2.Items.AddRange(new object[] {
            resources.GetString("cbStartCode2.Items"),
            resources.GetString("cbStartCode2.Items1"),
            resources.GetString("cbStartCode2.Items2"),
            resources.GetString("cbStartCode2.Items3"),
            resources.GetString("cbStartCode2.Items4"),
            resources.GetString("cbStartCode2.Items5"),
            resources.GetString("cbStartCode2.Items6"),
            resources.GetString("cbStartCode2.Items7"),
            resources.GetString("cbStartCode2.Items8"),
            resources.GetString("cbStartCode2.Items9"),
            resources.GetString("cbStartCode2.Items10")});
            this.cbStartCode2.Name = "cbStartCode2";
            // 
            // cbStartCode3
            // 
            this.cbStartCode3.BackColor = System.Drawing.Color.White;
            this.cbStartCode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbStartCode3, "cbStartCode3");
            this.cbStartCode3.FormattingEnabled = true;
            this.cbStartCode3.Items.AddRange(new object[] {
            resources.GetString("cbStartCode3.Items"),
            resources.GetString("cbStartCode3.Items1"),
            resources.GetString("cbStartCode3.Items2"),
            resources.GetString("cbStartCode3.Items3"),
            resources.GetString("cbStartCode3.Items4"),
            resources.GetString("cbStartCode3.Items5"),
            resources.GetString("cbStartCode3.Items6"),
            resources.GetString("cbStartCode3.Items7"),
            resources.GetString("cbStartCode3.Items8"),
            resources.GetString("cbStartCode3.Items9"),
            resources.GetString("cbStartCode3.Items10")});
            this.cbStartCode3.Name = "cbStartCode3";
            // 
            // cbStartCode4
            // 
            this.cbStartCode4.BackColor = System.Drawing.Color.White;
            this.cbStartCode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbStartCode4, "cbStartCode4");
            this.cbStartCode4.FormattingEnabled = true;
            this.cbStartCode4.Items.AddRange(new object[] {
            resources.GetString("cbStartCode4.Items"),
            resources.GetString("cbStartCode4.Items1"),
            resources.GetString("cbStartCode4.Items2"),
            resources.GetString("cbStartCode4.Items3"),
            resources.GetString("cbStartCode4.Items4"),
            resources.GetString("cbStartCode4.Items5"),
            resources.GetString("cbStartCode4.Items6"),
            resources.GetString("cbStartCode4.Items7"),
            resources.GetString("cbStartCode4.Items8"),
            resources.GetString("cbStartCode4.Items9"),
            resources.GetString("cbStartCode4.Items10")});
            this.cbStartCode4.Name = "cbStartCode4";
            // 
            // cbEndCode1
            // 
            this.cbEndCode1.BackColor = System.Drawing.Color.White;
            this.cbEndCode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbEndCode1, "cbEndCode1");
            this.cbEndCode1.FormattingEnabled = true;
            this.cbEndCode1.Items.AddRange(new object[] {
            resources.GetString("cbEndCode1.Items"),
            resources.GetString("cbEndCode1.Items1"),
            resources.GetString("cbEndCode1.Items2"),
            resources.GetString("cbEndCode1.Items3"),
            resources.GetString("cbEndCode1.Items4"),
            resources.GetString("cbEndCode1.Items5"),
            resources.GetString("cbEndCode1.Items6"),
            resources.GetString("cbEndCode1.Items7"),
            resources.GetString("cbEndCode1.Items8"),
            resources.GetString("cbEndCode1.Items9"),
            resources.GetString("cbEndCode1.Items10")});
            this.cbEndCode1.Name = "cbEndCode1";
            // 
            // cbEndCode2
            // 
            this.cbEndCode2.BackColor = System.Drawing.Color.White;
            this.cbEndCode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbEndCode2, "cbEndCode2");
            this.cbEndCode2.FormattingEnabled = true;
            this.cbEndCode2.Items.AddRange(new object[] {
            resources.GetString("cbEndCode2.Items"),
            resources.GetString("cbEndCode2.Items1"),
            resources.GetString("cbEndCode2.Items2"),
            resources.GetString("cbEndCode2.Items3"),
            resources.GetString("cbEndCode2.Items4"),
            resources.GetString("cbEndCode2.Items5"),
            resources.GetString("cbEndCode2.Items6"),
            resources.GetString("cbEndCode2.Items7"),
            resources.GetString("cbEndCode2.Items8"),
            resources.GetString("cbEndCode2.Items9"),
            resources.GetString("cbEndCode2.Items10")});
            this.cbEndCode2.Name = "cbEndCode2";
            // 
            // cbEndCode3
            // 
            this.cbEndCode3.BackColor = System.Drawing.Color.White;
            this.cbEndCode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbEndCode3, "cbEndCode3");
            this.cbEndCode3.FormattingEnabled = true;
            this.cbEndCode3.Items.AddRange(new object[] {
            resources.GetString("cbEndCode3.Items"),
            resources.GetString("cbEndCode3.Items1"),
            resources.GetString("cbEndCode3.Items2"),
            resources.GetString("cbEndCode3.Items3"),
            resources.GetString("cbEndCode3.Items4"),
            resources.GetString("cbEndCode3.Items5"),
            resources.GetString("cbEndCode3.Items6"),
            resources.GetString("cbEndCode3.Items7"),
            resources.GetString("cbEndCode3.Items8"),
            resources.GetString("cbEndCode3.Items9"),
            resources.GetString("cbEndCode3.Items10")});
            this.cbEndCode3.Name = "cbEndCode3";
            // 
            // cbEndCode4
            // 
            this.cbEndCode4.BackColor = System.Drawing.Color.White;
            this.cbEndCode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbEndCode4, "cbEndCode4");
            this.cbEndCode4.FormattingEnabled = true;
            this.cbEndCode4.Items.AddRange(new object[] {
            resources.GetString("cbEndCode4.Items"),
            resources.GetString("cbEndCode4.Items1"),
            resources.GetString("cbEndCode4.Items2"),
            resources.GetString("cbEndCode4.Items3"),
            resources.GetString("cbEndCode4.Items4"),
            resources.GetString("cbEndCode4.Items5"),
            resources.GetString("cbEndCode4.Items6"),
            resources.GetString("cbEndCode4.Items7"),
            resources.GetString("cbEndCode4.Items8"),
            resources.GetString("cbEndCode4.Items9"),
            resources.GetString("cbEndCode4.Items10")});
            this.cbEndCode4.Name = "cbEndCode4";
            // 
            // cC_lblCaption2
            // 
            resources.ApplyResources(this.cC_lblCaption2, "cC_lblCaption2");
            this.cC_lblCaption2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.tableLayoutPanel1.SetColumnSpan(this.cC_lblCaption2, 3);
            this.cC_lblCaption2.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption2.Name = "cC_lblCaption2";
            // 
            // cC_lblCaption25
            // 
            resources.ApplyResources(this.cC_lblCaption25, "cC_lblCaption25");
            this.cC_lblCaption25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption25.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption25.Name = "cC_lblCaption25";
            // 
            // cC_lblCaption212
            // 
            resources.ApplyResources(this.cC_lblCaption212, "cC_lblCaption212");
            this.cC_lblCaption212.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption212.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption212.Name = "cC_lblCaption212";
            // 
            // cC_lblCaption213
            // 
            resources.ApplyResources(this.cC_lblCaption213, "cC_lblCaption213");
            this.cC_lblCaption213.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption213.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption213.Name = "cC_lblCaption213";
            // 
            // cC_lblCaption214
            // 
            resources.ApplyResources(this.cC_lblCaption214, "cC_lblCaption214");
            this.cC_lblCaption214.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption214.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption214.Name = "cC_lblCaption214";
            // 
            // cC_lblCaption26
            // 
            resources.ApplyResources(this.cC_lblCaption26, "cC_lblCaption26");
            this.cC_lblCaption26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption26.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption26.Name = "cC_lblCaption26";
            // 
            // cC_lblCaption210
            // 
            resources.ApplyResources(this.cC_lblCaption210, "cC_lblCaption210");
            this.cC_lblCaption210.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption210.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption210.Name = "cC_lblCaption210";
            // 
            // cC_lblCaption29
            // 
            resources.ApplyResources(this.cC_lblCaption29, "cC_lblCaption29");
            this.cC_lblCaption29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption29.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption29.Name = "cC_lblCaption29";
            // 
            // cC_lblCaption27
            // 
            resources.ApplyResources(this.cC_lblCaption27, "cC_lblCaption27");
            this.cC_lblCaption27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption27.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption27.Name = "cC_lblCaption27";
            // 
            // cC_lblCaption28
            // 
            resources.ApplyResources(this.cC_lblCaption28, "cC_lblCaption28");
            this.cC_lblCaption28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption28.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption28.Name = "cC_lblCaption28";
            // 
            // cC_lblCaption211
            // 
            resources.ApplyResources(this.cC_lblCaption211, "cC_lblCaption211");
            this.cC_lblCaption211.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption211.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption211.Name = "cC_lblCaption211";
            // 
            // cC_lblCaption215
            // 
            resources.ApplyResources(this.cC_lblCaption215, "cC_lblCaption215");
            this.cC_lblCaption215.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption215.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption215.Name = "cC_lblCaption215";
            // 
            // cC_lblCaption216
            // 
            resources.ApplyResources(this.cC_lblCaption216, "cC_lblCaption216");
            this.cC_lblCaption216.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption216.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption216.Name = "cC_lblCaption216";
            // 
            // cC_lblCaption217
            // 
            resources.ApplyResources(this.cC_lblCaption217, "cC_lblCaption217");
            this.cC_lblCaption217.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption217.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption217.Name = "cC_lblCaption217";
            // 
            // cC_lblCaption218
            // 
            resources.ApplyResources(this.cC_lblCaption218, "cC_lblCaption218");
            this.cC_lblCaption218.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption218.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption218.Name = "cC_lblCaption218";
            // 
            // cC_lblCaption219
            // 
            resources.ApplyResources(this.cC_lblCaption219, "cC_lblCaption219");
            this.cC_lblCaption219.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption219.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption219.Name = "cC_lblCaption219";
            // 
            // cC_lblCaption221
            // 
            resources.ApplyResources(this.cC_lblCaption221, "cC_lblCaption221");
            this.cC_lblCaption221.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption221.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption221.Name = "cC_lblCaption221";
            // 
            // cC_lblCaption222
            // 
            resources.ApplyResources(this.cC_lblCaption222, "cC_lblCaption222");
            this.cC_lblCaption222.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption222.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption222.Name = "cC_lblCaption222";
            // 
            // cC_lblCaption223
            // 
            resources.ApplyResources(this.cC_lblCaption223, "cC_lblCaption223");
            this.cC_lblCaption223.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption223.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption223.Name = "cC_lblCaption223";
            // 
            // cC_lblCaption225
            // 
            resources.ApplyResources(this.cC_lblCaption225, "cC_lblCaption225");
            this.cC_lblCaption225.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption225.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption225.Name = "cC_lblCaption225";
            // 
            // cC_lblCaption226
            // 
            resources.ApplyResources(this.cC_lblCaption226, "cC_lblCaption226");
            this.cC_lblCaption226.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption226.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption226.Name = "cC_lblCaption226";
            // 
            // cC_lblCaption227
            // 
            resources.ApplyResources(this.cC_lblCaption227, "cC_lblCaption227");
            this.cC_lblCaption227.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption227.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption227.Name = "cC_lblCaption227";
            // 
            // cC_lblCaption228
            // 
            resources.ApplyResources(this.cC_lblCaption228, "cC_lblCaption228");
            this.cC_lblCaption228.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption228.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption228.Name = "cC_lblCaption228";
            // 
            // cC_lblCaption229
            // 
            resources.ApplyResources(this.cC_lblCaption229, "cC_lblCaption229");
            this.cC_lblCaption229.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption229.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption229.Name = "cC_lblCaption229";
            // 
            // cC_lblCaption230
            // 
            resources.ApplyResources(this.cC_lblCaption230, "cC_lblCaption230");
            this.cC_lblCaption230.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption230.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption230.Name = "cC_lblCaption230";
            // 
            // cC_lblCaption231
            // 
            resources.ApplyResources(this.cC_lblCaption231, "cC_lblCaption231");
            this.cC_lblCaption231.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption231.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption231.Name = "cC_lblCaption231";
            // 
            // cC_lblCaption232
            // 
            resources.ApplyResources(this.cC_lblCaption232, "cC_lblCaption232");
            this.cC_lblCaption232.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption232.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption232.Name = "cC_lblCaption232";
            // 
            // cC_lblCaption233
            // 
            resources.ApplyResources(this.cC_lblCaption233, "cC_lblCaption233");
            this.cC_lblCaption233.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption233.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption233.Name = "cC_lblCaption233";
            // 
            // cC_lblCaption235
            // 
            resources.ApplyResources(this.cC_lblCaption235, "cC_lblCaption235");
            this.cC_lblCaption235.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption235.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption235.Name = "cC_lblCaption235";
            // 
            // cC_lblCaption237
            // 
            resources.ApplyResources(this.cC_lblCaption237, "cC_lblCaption237");
            this.cC_lblCaption237.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption237.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption237.Name = "cC_lblCaption237";
            // 
            // cC_lblCaption238
            // 
            resources.ApplyResources(this.cC_lblCaption238, "cC_lblCaption238");
            this.cC_lblCaption238.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption238.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption238.Name = "cC_lblCaption238";
            // 
            // cC_lblCaption239
            // 
            resources.ApplyResources(this.cC_lblCaption239, "cC_lblCaption239");
            this.cC_lblCaption239.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption239.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption239.Name = "cC_lblCaption239";
            // 
            // cC_lblCaption240
            // 
            resources.ApplyResources(this.cC_lblCaption240, "cC_lblCaption240");
            this.cC_lblCaption240.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption240.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption240.Name = "cC_lblCaption240";
            // 
            // uC_Ch1
            // 
            this.uC_Ch1.ChComment = "";
            this.uC_Ch1.ChName = "";
            resources.ApplyResources(this.uC_Ch1, "uC_Ch1");
            this.uC_Ch1.Name = "uC_Ch1";
            // 
            // UC_Brd_SCI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblAscii);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.uC_Ch1);
            this.Controls.Add(this.table);
            this.Name = "UC_Brd_SCI";
            this.table.ResumeLayout(false);
            this.table.PerformLayout();
            this.panelStartCode.ResumeLayout(false);
            this.panelEndCode.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tblAscii.ResumeLayout(false);
            this.tblAscii.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel table;
        private CC_lblCaption2 cc2Lbl3;
        private CC_lblCaption2 lblEndCode;
        private CC_lblCaption2 cC_lblCaption21;
        private CC_lblCaption2 cC_lblCaption22;
        private CC_lblCaption2 cC_lblCaption23;
        private CC_lblCaption2 cC_lblCaption24;
        private CC_CmbBox cbDataCategory;
        private CC_CmbBox cbBaudrate;
        private CC_CmbBox cbDataLength;
        private CC_CmbBox cbStopBit;
        private CC_CmbBox cbParity;
        private UC_Ch uC_Ch1;
        private System.Windows.Forms.FlowLayoutPanel panelEndCode;
        private System.Windows.Forms.FlowLayoutPanel panelStartCode;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CC_lblCaption cC_lblCaption2;
        private CC_lblCaption2 cC_lblCaption25;
        private CC_lblCaption2 cC_lblCaption212;
        private CC_lblCaption2 cC_lblCaption213;
        private CC_lblCaption2 cC_lblCaption214;
        private CC_lblCaption2 cC_lblCaption26;
        private CC_lblCaption2 cC_lblCaption210;
        private CC_lblCaption2 cC_lblCaption29;
        private CC_lblCaption2 cC_lblCaption27;
        private CC_lblCaption2 cC_lblCaption28;
        private CC_lblCaption2 cC_lblCaption211;
        private CC_lblCaption2 cC_lblCaption215;
        private CC_lblCaption2 cC_lblCaption216;
        private CC_lblCaption2 cC_lblCaption217;
        private CC_lblCaption2 cC_lblCaption218;
        private CC_lblCaption2 cC_lblCaption219;
        private CC_lblCaption2 cC_lblCaption221;
        private CC_lblCaption2 cC_lblCaption222;
        private CC_lblCaption2 cC_lblCaption223;
        private CC_lblCaption2 cC_lblCaption225;
        private CC_lblCaption2 cC_lblCaption226;
        private CC_lblCaption2 cC_lblCaption227;
        private CC_lblCaption2 cC_lblCaption228;
        private CC_lblCaption2 cC_lblCaption229;
        private CC_lblCaption2 cC_lblCaption230;
        private CC_lblCaption2 cC_lblCaption231;
        private CC_lblCaption2 cC_lblCaption232;
        private CC_lblCaption2 cC_lblCaption233;
        private CC_lblCaption2 cC_lblCaption235;
        private CC_lblCaption2 cC_lblCaption237;
        private CC_lblCaption2 cC_lblCaption238;
        private CC_lblCaption2 cC_lblCaption239;
        private CC_lblCaption2 cC_lblCaption240;
        private CC_lblCaption2 lblStartCode;
        private CC_lblCaption lblSettings;
        private System.Windows.Forms.TableLayoutPanel tblAscii;
        private CC_CmbBox cbStartCode1;
        private CC_CmbBox cbStartCode2;
        private CC_CmbBox cbStartCode3;
        private CC_CmbBox cbStartCode4;
        private CC_CmbBox cbEndCode1;
        private CC_CmbBox cbEndCode2;
        private CC_CmbBox cbEndCode3;
        private CC_CmbBox cbEndCode4;
    }
}
