/*
 * Dialog that lets the user edit the end code of one channel on an extension board as up to four
 * two-character tokens, each picked from a drop-down list. The constructor builds the controls,
 * writes the unit, board and channel into the labels, and splits the incoming code into pairs to
 * preselect each list. Pressing OK joins the four list texts into a new code, sets the modified
 * flag when it differs, and stores it in m_endCode, which EndCode exposes. The return button only
 * sets the result to -1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ユニット情報設定フォーム
    /// </summary>
    public class FormNaviSCIBoardInfo9 : FormNavi
    {
        /// <summary>
        /// Designerで使用されます
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// メンバーオブジェクト『フォーム』を解放する際のオーバーライド処理です
        /// </summary>
        /// <param name="disposing">
        /// マネージリソースを破棄する場合は true
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not on the finalizer path,
            // before the base form does its own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
        private ComboBox comboBox_endCode4;
        private ComboBox comboBox_endCode3;
        private ComboBox comboBox_endCode2;
        private Label label4;
        private Button button_return;
        private Button button_ok;
        private ComboBox comboBox_endCode1;
        private Label label1;
        private Label label3;
        private Label label2;

        /// <summary>
        /// Holds the code passed to the constructor and is replaced only when OK is pressed, so
        /// EndCode still returns the original after the return button.
        /// </summary>
        private string m_endCode;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviSCIBoardInfo9));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cC_lblCaption2 = new NX2K_Project_Navigator.UI.CC_lblCaption();
            this.cC_lblCaption25 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption212 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption213 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption214 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption26 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption210 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption29 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption27 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption28 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption211 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption215 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption216 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption217 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption218 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption219 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption221 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption222 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption223 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption225 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption226 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption227 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption228 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption229 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption230 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption231 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption232 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption233 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption235 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption236 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption237 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption238 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption239 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.cC_lblCaption240 = new NX2K_Project_Navigator.UI.CC_lblCaption2();
            this.comboBox_endCode4 = new System.Windows.Forms.ComboBox();
            this.comboBox_endCode3 = new System.Windows.Forms.ComboBox();
            this.comboBox_endCode2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button_return = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.comboBox_endCode1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption236, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption237, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption238, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption239, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption240, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cC_lblCaption2
            // 
            resources.ApplyResources(this.cC_lblCaption2, "cC_lblCaption2");
            this.tableLayoutPanel1.SetColumnSpan(this.cC_lblCaption2, 3);
            this.cC_lblCaption2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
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
            // cC_lblCaption236
            // 
            resources.ApplyResources(this.cC_lblCaption236, "cC_lblCaption236");
            this.cC_lblCaption236.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            this.cC_lblCaption236.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption236.Name = "cC_lblCaption236";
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
            // comboBox_endCode4
            // 
            resources.ApplyResources(this.comboBox_endCode4, "comboBox_endCode4");
            this.comboBox_endCode4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_endCode4.FormattingEnabled = true;
            this.comboBox_endCode4.Items.AddRange(new object[] {
            resources.GetString("comboBox_endCode4.Items"),
            resources.GetString("comboBox_endCode4.Items1"),
            resources.GetString("comboBox_endCode4.Items2"),
            resources.GetString("comboBox_endCode4.Items3"),
            resources.GetString("comboBox_endCode4.Items4"),
            resources.GetString("comboBox_endCode4.Items5"),
            resources.GetString("comboBox_endCode4.Items6"),
            resources.GetString("comboBox_endCode4.Items7"),
            resources.GetString("comboBox_endCode4.Items8"),
            resources.GetString("comboBox_endCode4.Items9"),
            resources.GetString("comboBox_endCode4.Items10")});
            this.comboBox_endCode4.Name = "comboBox_endCode4";
            // 
            // comboBox_endCode3
            // 
            resources.ApplyResources(this.comboBox_endCode3, "comboBox_endCode3");
            this.comboBox_endCode3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_endCode3.FormattingEnabled = true;
            this.comboBox_endCode3.Items.AddRange(new object[] {
            resources.GetString("comboBox_endCode3.Items"),
            resources.GetString("comboBox_endCode3.Items1"),
            resources.GetString("comboBox_endCode3.Items2"),
            resources.GetString("comboBox_endCode3.Items3"),
            resources.GetString("comboBox_endCode3.Items4"),
            resources.GetString("comboBox_endCode3.Items5"),
            resources.GetString("comboBox_endCode3.Items6"),
            resources.GetString("comboBox_endCode3.Items7"),
            resources.GetString("comboBox_endCode3.Items8"),
            resources.GetString("comboBox_endCode3.Items9"),
            resources.GetString("comboBox_endCode3.Items10")});
            this.comboBox_endCode3.Name = "comboBox_endCode3";
            // 
            // comboBox_endCode2
            // 
            resources.ApplyResources(this.comboBox_endCode2, "comboBox_endCode2");
            this.comboBox_endCode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_endCode2.FormattingEnabled = true;
            this.comboBox_endCode2.Items.AddRange(new object[] {
            resources.GetString("comboBox_endCode2.Items"),
            resources.GetString("comboBox_endCode2.Items1"),
            resources.GetString("comboBox_endCode2.Items2"),
            resources.GetString("comboBox_endCode2.Items3"),
            resources.GetString("comboBox_endCode2.Items4"),
            resources.GetString("comboBox_endCode2.Items5"),
            resources.GetString("comboBox_endCode2.Items6"),
            resources.GetString("comboBox_endCode2.Items7"),
            resources.GetString("comboBox_endCode2.Items8"),
            resources.GetString("comboBox_endCode2.Items9"),
            resources.GetString("comboBox_endCode2.Items10")});
            this.comboBox_endCode2.Name = "comboBox_endCode2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // button_return
            // 
            resources.ApplyResources(this.button_return, "button_return");
            this.button_return.Name = "button_return";
            this.button_return.UseVisualStyleBackColor = true;
            this.button_return.Click += new System.EventHandler(this.button_return_Click);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // comboBox_endCode1
            // 
            resources.ApplyResources(this.comboBox_endCode1, "comboBox_endCode1");
            this.comboBox_endCode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_endCode1.FormattingEnabled = true;
            this.comboBox_endCode1.Items.AddRange(new object[] {
            resources.GetString("comboBox_endCode1.Items"),
            resources.GetString("comboBox_endCode1.Items1"),
            resources.GetString("comboBox_endCode1.Items2"),
            resources.GetString("comboBox_endCode1.Items3"),
            resources.GetString("comboBox_endCode1.Items4"),
            resources.GetString("comboBox_endCode1.Items5"),
            resources.GetString("comboBox_endCode1.Items6"),
            resources.GetString("comboBox_endCode1.Items7"),
            resources.GetString("comboBox_endCode1.Items8"),
            resources.GetString("comboBox_endCode1.Items9"),
            resources.GetString("comboBox_endCode1.Items10")});
            this.comboBox_endCode1.Name = "comboBox_endCode1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // FormNaviSCIBoardInfo9
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.comboBox_endCode4);
            this.Controls.Add(this.comboBox_endCode3);
            this.Controls.Add(this.comboBox_endCode2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.comboBox_endCode1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormNaviSCIBoardInfo9";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public string EndCode
        {
            get
            {
                return m_endCode;
            }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormNaviSCIBoardInfo9(int unitID, int boardID, int ch, string endCode)
        {
            InitializeComponent();




            // Builds the unit and board caption from the Msg pieces placed around the two IDs. In
            // label1, each CH1 in the resource text becomes the given channel, so ch 3 gives CH3.
            label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;
            label1.Text = label1.Text.Replace("CH1", "CH" + ch.ToString());


            m_endCode = endCode;


            // endCode must not be null. Each pair of characters fills one list in order, and a
            // list is set only when the code is long enough to hold its whole pair. For example,
            // the four-character code \r\n (backslash, r, backslash, n) selects index 10 in the
            // first list and 7 in the second, leaves the other two untouched, and a trailing odd
            // character is ignored.
            if (2 <= endCode.Length)
            {
                comboBox_endCode1.SelectedIndex = GetComboBoxSelectedIndex(endCode[0].ToString() + endCode[1].ToString());
            }


            if (4 <= endCode.Length)
            {
                comboBox_endCode2.SelectedIndex = GetComboBoxSelectedIndex(endCode[2].ToString() + endCode[3].ToString());
            }


            if (6 <= endCode.Length)
            {
                comboBox_endCode3.SelectedIndex = GetComboBoxSelectedIndex(endCode[4].ToString() + endCode[5].ToString());
            }


            if (8 <= endCode.Length)
            {
                comboBox_endCode4.SelectedIndex = GetComboBoxSelectedIndex(endCode[6].ToString() + endCode[7].ToString());
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The new code is the four list texts joined in order, so its length depends on what
            // each selected item shows. Any difference from the stored code sets m_modified.
            if (m_endCode != comboBox_endCode1.Text + comboBox_endCode2.Text + comboBox_endCode3.Text + comboBox_endCode4.Text)
            {
                m_modified = true;
            }


            m_endCode = comboBox_endCode1.Text + comboBox_endCode2.Text + comboBox_endCode3.Text + comboBox_endCode4.Text;
            // 1 marks acceptance. The return button sets -1 and leaves m_endCode unchanged.
            m_result = 1;
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            m_result = -1;
        }

        private int GetComboBoxSelectedIndex(string str)
        {
            // Maps a two-character token, a backslash and one character, to list positions 1
            // through 10. Any token not matched by a case falls back to index 0.
            int retVal = 0;


            switch (str)
            {
                case "\\s":
                    retVal = 1;
                    break;

                case "\\e":
                    retVal = 2;
                    break;

                case "\\0":
                    retVal = 3;
                    break;

                case "\\a":
                    retVal = 4;
                    break;

                case "\\b":
                    retVal = 5;
                    break;

                case "\\t":
                    retVal = 6;
                    break;

                case "\\n":
                    retVal = 7;
                    break;

                case "\\v":
                    retVal = 8;
                    break;

                case "\\f":
                    retVal = 9;
                    break;

                case "\\r":
                    retVal = 10;
                    break;
            }


            return retVal;
        }

        /// <summary>
        /// Caption fragments joined around the unit and board IDs in the constructor. The middle
        /// piece starts with a full-width space to keep the two values apart.
        /// </summary>
        static class Msg
        {
            public const string ユニットID__拡張ボードID__前 = "ユニットID";

            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";

            public const string ユニットID__拡張ボードID__後 = "";
        }
    }
}
