namespace NX2K_Project_Navigator.UI
{
  partial class FormNaviSCIBoardInfo8
  {
    private System.ComponentModel.IContainer components = null;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviSCIBoardInfo8));
      this.button_return = new System.Windows.Forms.Button();
      this.button_ok = new System.Windows.Forms.Button();
      this.comboBox_startCode1 = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.comboBox_startCode2 = new System.Windows.Forms.ComboBox();
      this.comboBox_startCode3 = new System.Windows.Forms.ComboBox();
      this.comboBox_startCode4 = new System.Windows.Forms.ComboBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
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
      this.cC_lblCaption236 = new CC_lblCaption2();
      this.cC_lblCaption237 = new CC_lblCaption2();
      this.cC_lblCaption238 = new CC_lblCaption2();
      this.cC_lblCaption239 = new CC_lblCaption2();
      this.cC_lblCaption240 = new CC_lblCaption2();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // button_return
      // 
      this.button_return.AccessibleDescription = null;
      this.button_return.AccessibleName = null;
      resources.ApplyResources(this.button_return, "button_return");
      this.button_return.BackgroundImage = null;
      this.button_return.Name = "button_return";
      this.button_return.UseVisualStyleBackColor = true;
      this.button_return.Click += new System.EventHandler(this.button_return_Click);
      // 
      // button_ok
      // 
      this.button_ok.AccessibleDescription = null;
      this.button_ok.AccessibleName = null;
      resources.ApplyResources(this.button_ok, "button_ok");
      this.button_ok.BackgroundImage = null;
      this.button_ok.Name = "button_ok";
      this.button_ok.UseVisualStyleBackColor = true;
      this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
      // 
      // comboBox_startCode1
      // 
      this.comboBox_startCode1.AccessibleDescription = null;
      this.comboBox_startCode1.AccessibleName = null;
      resources.ApplyResources(this.comboBox_startCode1, "comboBox_startCode1");
      this.comboBox_startCode1.BackgroundImage = null;
      this.comboBox_startCode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_startCode1.FormattingEnabled = true;
      this.comboBox_startCode1.Items.AddRange(new object[] {
            resources.GetString("comboBox_startCode1.Items"),
            resources.GetString("comboBox_startCode1.Items1"),
            resources.GetString("comboBox_startCode1.Items2"),
            resources.GetString("comboBox_startCode1.Items3"),
            resources.GetString("comboBox_startCode1.Items4"),
            resources.GetString("comboBox_startCode1.Items5"),
            resources.GetString("comboBox_startCode1.Items6"),
            resources.GetString("comboBox_startCode1.Items7"),
            resources.GetString("comboBox_startCode1.Items8"),
            resources.GetString("comboBox_startCode1.Items9"),
            resources.GetString("comboBox_startCode1.Items10")});
      this.comboBox_startCode1.Name = "comboBox_startCode1";
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label3
      // 
      this.label3.AccessibleDescription = null;
      this.label3.AccessibleName = null;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // label4
      // 
      this.label4.AccessibleDescription = null;
      this.label4.AccessibleName = null;
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // comboBox_startCode2
      // 
      this.comboBox_startCode2.AccessibleDescription = null;
      this.comboBox_startCode2.AccessibleName = null;
      resources.ApplyResources(this.comboBox_startCode2, "comboBox_startCode2");
      this.comboBox_startCode2.BackgroundImage = null;
      this.comboBox_startCode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_startCode2.FormattingEnabled = true;
      this.comboBox_startCode2.Items.AddRange(new object[] {
            resources.GetString("comboBox_startCode2.Items"),
            resources.GetString("comboBox_startCode2.Items1"),
            resources.GetString("comboBox_startCode2.Items2"),
            resources.GetString("comboBox_startCode2.Items3"),
            resources.GetString("comboBox_startCode2.Items4"),
            resources.GetString("comboBox_startCode2.Items5"),
            resources.GetString("comboBox_startCode2.Items6"),
            resources.GetString("comboBox_startCode2.Items7"),
            resources.GetString("comboBox_startCode2.Items8"),
            resources.GetString("comboBox_startCode2.Items9"),
            resources.GetString("comboBox_startCode2.Items10")});
      this.comboBox_startCode2.Name = "comboBox_startCode2";
      // 
      // comboBox_startCode3
      // 
      this.comboBox_startCode3.AccessibleDescription = null;
      this.comboBox_startCode3.AccessibleName = null;
      resources.ApplyResources(this.comboBox_startCode3, "comboBox_startCode3");
      this.comboBox_startCode3.BackgroundImage = null;
      this.comboBox_startCode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_startCode3.FormattingEnabled = true;
      this.comboBox_startCode3.Items.AddRange(new object[] {
            resources.GetString("comboBox_startCode3.Items"),
            resources.GetString("comboBox_startCode3.Items1"),
            resources.GetString("comboBox_startCode3.Items2"),
            resources.GetString("comboBox_startCode3.Items3"),
            resources.GetString("comboBox_startCode3.Items4"),
            resources.GetString("comboBox_startCode3.Items5"),
            resources.GetString("comboBox_startCode3.Items6"),
            resources.GetString("comboBox_startCode3.Items7"),
            resources.GetString("comboBox_startCode3.Items8"),
            resources.GetString("comboBox_startCode3.Items9"),
            resources.GetString("comboBox_startCode3.Items10")});
      this.comboBox_startCode3.Name = "comboBox_startCode3";
      // 
      // comboBox_startCode4
      // 
      this.comboBox_startCode4.AccessibleDescription = null;
      this.comboBox_startCode4.AccessibleName = null;
      resources.ApplyResources(this.comboBox_startCode4, "comboBox_startCode4");
      this.comboBox_startCode4.BackgroundImage = null;
      this.comboBox_startCode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_startCode4.FormattingEnabled = true;
      this.comboBox_startCode4.Items.AddRange(new object[] {
            resources.GetString("comboBox_startCode4.Items"),
            resources.GetString("comboBox_startCode4.Items1"),
            resources.GetString("comboBox_startCode4.Items2"),
            resources.GetString("comboBox_startCode4.Items3"),
            resources.GetString("comboBox_startCode4.Items4"),
            resources.GetString("comboBox_startCode4.Items5"),
            resources.GetString("comboBox_startCode4.Items6"),
            resources.GetString("comboBox_startCode4.Items7"),
            resources.GetString("comboBox_startCode4.Items8"),
            resources.GetString("comboBox_startCode4.Items9"),
            resources.GetString("comboBox_startCode4.Items10")});
      this.comboBox_startCode4.Name = "comboBox_startCode4";
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AccessibleDescription = null;
      this.tableLayoutPanel1.AccessibleName = null;
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.BackgroundImage = null;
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
      this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption236, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption237, 2, 1);
      this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption238, 2, 2);
      this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption239, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption240, 0, 2);
      this.tableLayoutPanel1.Font = null;
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // cC_lblCaption2
      // 
      this.cC_lblCaption2.AccessibleDescription = null;
      this.cC_lblCaption2.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption2, "cC_lblCaption2");
      this.cC_lblCaption2.BackColor = System.Drawing.Color.FromArgb(82, 78, 77);
      this.tableLayoutPanel1.SetColumnSpan(this.cC_lblCaption2, 3);
      this.cC_lblCaption2.ForeColor = System.Drawing.Color.AliceBlue;
      this.cC_lblCaption2.Name = "cC_lblCaption2";
      // 
      // cC_lblCaption25
      // 
      this.cC_lblCaption25.AccessibleDescription = null;
      this.cC_lblCaption25.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption25, "cC_lblCaption25");
      this.cC_lblCaption25.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption25.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption25.Name = "cC_lblCaption25";
      // 
      // cC_lblCaption212
      // 
      this.cC_lblCaption212.AccessibleDescription = null;
      this.cC_lblCaption212.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption212, "cC_lblCaption212");
      this.cC_lblCaption212.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption212.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption212.Name = "cC_lblCaption212";
      // 
      // cC_lblCaption213
      // 
      this.cC_lblCaption213.AccessibleDescription = null;
      this.cC_lblCaption213.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption213, "cC_lblCaption213");
      this.cC_lblCaption213.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption213.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption213.Name = "cC_lblCaption213";
      // 
      // cC_lblCaption214
      // 
      this.cC_lblCaption214.AccessibleDescription = null;
      this.cC_lblCaption214.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption214, "cC_lblCaption214");
      this.cC_lblCaption214.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption214.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption214.Name = "cC_lblCaption214";
      // 
      // cC_lblCaption26
      // 
      this.cC_lblCaption26.AccessibleDescription = null;
      this.cC_lblCaption26.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption26, "cC_lblCaption26");
      this.cC_lblCaption26.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption26.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption26.Name = "cC_lblCaption26";
      // 
      // cC_lblCaption210
      // 
      this.cC_lblCaption210.AccessibleDescription = null;
      this.cC_lblCaption210.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption210, "cC_lblCaption210");
      this.cC_lblCaption210.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption210.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption210.Name = "cC_lblCaption210";
      // 
      // cC_lblCaption29
      // 
      this.cC_lblCaption29.AccessibleDescription = null;
      this.cC_lblCaption29.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption29, "cC_lblCaption29");
      this.cC_lblCaption29.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption29.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption29.Name = "cC_lblCaption29";
      // 
      // cC_lblCaption27
      // 
      this.cC_lblCaption27.AccessibleDescription = null;
      this.cC_lblCaption27.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption27, "cC_lblCaption27");
      this.cC_lblCaption27.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption27.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption27.Name = "cC_lblCaption27";
      // 
      // cC_lblCaption28
      // 
      this.cC_lblCaption28.AccessibleDescription = null;
      this.cC_lblCaption28.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption28, "cC_lblCaption28");
      this.cC_lblCaption28.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption28.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption28.Name = "cC_lblCaption28";
      // 
      // cC_lblCaption211
      // 
      this.cC_lblCaption211.AccessibleDescription = null;
      this.cC_lblCaption211.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption211, "cC_lblCaption211");
      this.cC_lblCaption211.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption211.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption211.Name = "cC_lblCaption211";
      // 
      // cC_lblCaption215
      // 
      this.cC_lblCaption215.AccessibleDescription = null;
      this.cC_lblCaption215.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption215, "cC_lblCaption215");
      this.cC_lblCaption215.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption215.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption215.Name = "cC_lblCaption215";
      // 
      // cC_lblCaption216
      // 
      this.cC_lblCaption216.AccessibleDescription = null;
      this.cC_lblCaption216.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption216, "cC_lblCaption216");
      this.cC_lblCaption216.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption216.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption216.Name = "cC_lblCaption216";
      // 
      // cC_lblCaption217
      // 
      this.cC_lblCaption217.AccessibleDescription = null;
      this.cC_lblCaption217.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption217, "cC_lblCaption217");
      this.cC_lblCaption217.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption217.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption217.Name = "cC_lblCaption217";
      // 
      // cC_lblCaption218
      // 
      this.cC_lblCaption218.AccessibleDescription = null;
      this.cC_lblCaption218.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption218, "cC_lblCaption218");
      this.cC_lblCaption218.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption218.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption218.Name = "cC_lblCaption218";
      // 
      // cC_lblCaption219
      // 
      this.cC_lblCaption219.AccessibleDescription = null;
      this.cC_lblCaption219.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption219, "cC_lblCaption219");
      this.cC_lblCaption219.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption219.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption219.Name = "cC_lblCaption219";
      // 
      // cC_lblCaption221
      // 
      this.cC_lblCaption221.AccessibleDescription = null;
      this.cC_lblCaption221.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption221, "cC_lblCaption221");
      this.cC_lblCaption221.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption221.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption221.Name = "cC_lblCaption221";
      // 
      // cC_lblCaption222
      // 
      this.cC_lblCaption222.AccessibleDescription = null;
      this.cC_lblCaption222.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption222, "cC_lblCaption222");
      this.cC_lblCaption222.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption222.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption222.Name = "cC_lblCaption222";
      // 
      // cC_lblCaption223
      // 
      this.cC_lblCaption223.AccessibleDescription = null;
      this.cC_lblCaption223.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption223, "cC_lblCaption223");
      this.cC_lblCaption223.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption223.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption223.Name = "cC_lblCaption223";
      // 
      // cC_lblCaption225
      // 
      this.cC_lblCaption225.AccessibleDescription = null;
      this.cC_lblCaption225.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption225, "cC_lblCaption225");
      this.cC_lblCaption225.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption225.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption225.Name = "cC_lblCaption225";
      // 
      // cC_lblCaption226
      // 
      this.cC_lblCaption226.AccessibleDescription = null;
      this.cC_lblCaption226.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption226, "cC_lblCaption226");
      this.cC_lblCaption226.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption226.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption226.Name = "cC_lblCaption226";
      // 
      // cC_lblCaption227
      // 
      this.cC_lblCaption227.AccessibleDescription = null;
      this.cC_lblCaption227.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption227, "cC_lblCaption227");
      this.cC_lblCaption227.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption227.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption227.Name = "cC_lblCaption227";
      // 
      // cC_lblCaption228
      // 
      this.cC_lblCaption228.AccessibleDescription = null;
      this.cC_lblCaption228.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption228, "cC_lblCaption228");
      this.cC_lblCaption228.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption228.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption228.Name = "cC_lblCaption228";
      // 
      // cC_lblCaption229
      // 
      this.cC_lblCaption229.AccessibleDescription = null;
      this.cC_lblCaption229.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption229, "cC_lblCaption229");
      this.cC_lblCaption229.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption229.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption229.Name = "cC_lblCaption229";
      // 
      // cC_lblCaption230
      // 
      this.cC_lblCaption230.AccessibleDescription = null;
      this.cC_lblCaption230.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption230, "cC_lblCaption230");
      this.cC_lblCaption230.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption230.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption230.Name = "cC_lblCaption230";
      // 
      // cC_lblCaption231
      // 
      this.cC_lblCaption231.AccessibleDescription = null;
      this.cC_lblCaption231.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption231, "cC_lblCaption231");
      this.cC_lblCaption231.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption231.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption231.Name = "cC_lblCaption231";
      // 
      // cC_lblCaption232
      // 
      this.cC_lblCaption232.AccessibleDescription = null;
      this.cC_lblCaption232.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption232, "cC_lblCaption232");
      this.cC_lblCaption232.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption232.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption232.Name = "cC_lblCaption232";
      // 
      // cC_lblCaption233
      // 
      this.cC_lblCaption233.AccessibleDescription = null;
      this.cC_lblCaption233.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption233, "cC_lblCaption233");
      this.cC_lblCaption233.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption233.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption233.Name = "cC_lblCaption233";
      // 
      // cC_lblCaption235
      // 
      this.cC_lblCaption235.AccessibleDescription = null;
      this.cC_lblCaption235.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption235, "cC_lblCaption235");
      this.cC_lblCaption235.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption235.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption235.Name = "cC_lblCaption235";
      // 
      // cC_lblCaption236
      // 
      this.cC_lblCaption236.AccessibleDescription = null;
      this.cC_lblCaption236.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption236, "cC_lblCaption236");
      this.cC_lblCaption236.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption236.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption236.Name = "cC_lblCaption236";
      // 
      // cC_lblCaption237
      // 
      this.cC_lblCaption237.AccessibleDescription = null;
      this.cC_lblCaption237.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption237, "cC_lblCaption237");
      this.cC_lblCaption237.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption237.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption237.Name = "cC_lblCaption237";
      // 
      // cC_lblCaption238
      // 
      this.cC_lblCaption238.AccessibleDescription = null;
      this.cC_lblCaption238.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption238, "cC_lblCaption238");
      this.cC_lblCaption238.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption238.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption238.Name = "cC_lblCaption238";
      // 
      // cC_lblCaption239
      // 
      this.cC_lblCaption239.AccessibleDescription = null;
      this.cC_lblCaption239.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption239, "cC_lblCaption239");
      this.cC_lblCaption239.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption239.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption239.Name = "cC_lblCaption239";
      // 
      // cC_lblCaption240
      // 
      this.cC_lblCaption240.AccessibleDescription = null;
      this.cC_lblCaption240.AccessibleName = null;
      resources.ApplyResources(this.cC_lblCaption240, "cC_lblCaption240");
      this.cC_lblCaption240.BackColor = System.Drawing.Color.FromArgb(234, 237, 240);
      this.cC_lblCaption240.ForeColor = System.Drawing.Color.Black;
      this.cC_lblCaption240.Name = "cC_lblCaption240";
      // 
      // FormNaviSCIBoardInfo8
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Controls.Add(this.comboBox_startCode4);
      this.Controls.Add(this.comboBox_startCode3);
      this.Controls.Add(this.comboBox_startCode2);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.button_return);
      this.Controls.Add(this.button_ok);
      this.Controls.Add(this.comboBox_startCode1);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Icon = null;
      this.Name = "FormNaviSCIBoardInfo8";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Button button_return;
    private System.Windows.Forms.Button button_ok;
    private System.Windows.Forms.ComboBox comboBox_startCode1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox comboBox_startCode2;
    private System.Windows.Forms.ComboBox comboBox_startCode3;
    private System.Windows.Forms.ComboBox comboBox_startCode4;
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
    private CC_lblCaption2 cC_lblCaption236;
    private CC_lblCaption2 cC_lblCaption237;
    private CC_lblCaption2 cC_lblCaption238;
    private CC_lblCaption2 cC_lblCaption239;
    private CC_lblCaption2 cC_lblCaption240;
  }
}
