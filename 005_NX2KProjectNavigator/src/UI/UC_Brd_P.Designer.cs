using System;
using System.Windows.Forms;
using NX2K_Project_Navigator.UI;

namespace NX2K_Project_Navigator.UI
{
	public class UC_Brd_P : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を返します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Brd_P));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radERCLogic = new UC_Brd_P_RadioButton_logic();
            this.cc2lbl6 = new CC_lblCaption2();
            this.cc2lbl7 = new CC_lblCaption2();
            this.cC_lblCaption3 = new CC_lblCaption();
            this.cmbOutPulseMode = new CC_CmbBox();
            this.cc2lbl10 = new CC_lblCaption2();
            this.radALMInputLogic = new UC_Brd_P_RadioButton_logic();
            this.radioInpositionUse = new UC_Brd_P_RadioButton_use();
            this.radInpositionLogic = new UC_Brd_P_RadioButton_logic();
            this.cC_lblCaption21 = new CC_lblCaption2();
            this.cc2lbl11 = new CC_lblCaption2();
            this.tlpCh1 = new System.Windows.Forms.TableLayoutPanel();
            this.cc2lbl5 = new CC_lblCaption2();
            this.cc2lbl1 = new CC_lblCaption2();
            this.cc2lbl2 = new CC_lblCaption2();
            this.cc2lbl3 = new CC_lblCaption2();
            this.cc2lbl4 = new CC_lblCaption2();
            this.cC_lblCaption1 = new CC_lblCaption();
            this.txtOutResolution = new CC_TxtBox_Number();
            this.txtInResolution = new CC_TxtBox_Number();
            this.txtOutResolutionScale = new CC_TxtBox();
            this.txtMaxSpeed = new CC_TxtBox_Number();
            this.txtMinSpeed = new CC_TxtBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.radELLogic = new UC_Brd_P_RadioButton_logic();
            this.cc2lbl18 = new CC_lblCaption2();
            this.cc2lbl19 = new CC_lblCaption2();
            this.radELStop = new System.Windows.Forms.Panel();
            this.radStopReduceSpeed = new System.Windows.Forms.RadioButton();
            this.radStopRightNow = new System.Windows.Forms.RadioButton();
            this.cC_lblCaption5 = new CC_lblCaption();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.radReturnORGInputLogic = new UC_Brd_P_RadioButton_logic();
            this.cc2lbl14 = new CC_lblCaption2();
            this.cmbReturnORGNPtrn = new CC_CmbBox();
            this.cc2lbl15 = new CC_lblCaption2();
            this.cC_lblCaption2 = new CC_lblCaption();
            this.cc2lbl13 = new CC_lblCaption2();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radReturnORGNEZinput_PositiveEdge = new System.Windows.Forms.RadioButton();
            this.radReturnORGNEZinput_NegativeEdge = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.radReturnORGNDirection = new System.Windows.Forms.Panel();
            this.radReturnORGNDirectionMinus = new System.Windows.Forms.RadioButton();
            this.radReturnORGNDirectionPlus = new System.Windows.Forms.RadioButton();
            this.label32 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cc2lbl16 = new CC_lblCaption2();
            this.cc2lbl17 = new CC_lblCaption2();
            this.RadFBCounterDirection = new System.Windows.Forms.Panel();
            this.RadCountDirectionMinus = new System.Windows.Forms.RadioButton();
            this.radCountDirectionPlus = new System.Windows.Forms.RadioButton();
            this.cmbFBCounterMode = new CC_CmbBox();
            this.cC_lblCaption4 = new CC_lblCaption();
            this.label4 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtComment = new CC_TxtBox();
            this.radServoLogic = new UC_Brd_P_RadioButton_logic();
            this.txtName = new CC_TxtBox();
            this.radALMClearLogic = new UC_Brd_P_RadioButton_logic();
            this.txtReturnORGNReduceTime = new CC_TxtBox_Number();
            this.radBrakeLogic = new UC_Brd_P_RadioButton_logic();
            this.cc2lbl12 = new CC_lblCaption2();
            this.cc2lbl9 = new CC_lblCaption2();
            this.cc2lbl8 = new CC_lblCaption2();
            this.txtReturnORGAccelTime = new CC_TxtBox_Number();
            this.txtReturnORGSpeed = new CC_TxtBox_Number();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpCh1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.radELStop.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.radReturnORGNDirection.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.RadFBCounterDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.radERCLogic, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cc2lbl6, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cc2lbl7, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbOutPulseMode, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cc2lbl10, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.radALMInputLogic, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.radioInpositionUse, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.radInpositionLogic, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption21, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cc2lbl11, 0, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // radERCLogic
            // 
            resources.ApplyResources(this.radERCLogic, "radERCLogic");
            this.radERCLogic.Name = "radERCLogic";
            // 
            // cc2lbl6
            // 
            this.cc2lbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl6, "cc2lbl6");
            this.cc2lbl6.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl6.Name = "cc2lbl6";
            // 
            // cc2lbl7
            // 
            this.cc2lbl7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl7, "cc2lbl7");
            this.cc2lbl7.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl7.Name = "cc2lbl7";
            // 
            // cC_lblCaption3
            // 
            resources.ApplyResources(this.cC_lblCaption3, "cC_lblCaption3");
            this.cC_lblCaption3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.tableLayoutPanel1.SetColumnSpan(this.cC_lblCaption3, 2);
            this.cC_lblCaption3.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption3.Name = "cC_lblCaption3";
            // 
            // cmbOutPulseMode
            // 
            this.cmbOutPulseMode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cmbOutPulseMode, "cmbOutPulseMode");
            this.cmbOutPulseMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutPulseMode.FormattingEnabled = true;
            this.cmbOutPulseMode.Name = "cmbOutPulseMode";
            // 
            // cc2lbl10
            // 
            this.cc2lbl10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl10, "cc2lbl10");
            this.cc2lbl10.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl10.Name = "cc2lbl10";
            // 
            // radALMInputLogic
            // 
            resources.ApplyResources(this.radALMInputLogic, "radALMInputLogic");
            this.radALMInputLogic.Name = "radALMInputLogic";
            // 
            // radioInpositionUse
            // 
            resources.ApplyResources(this.radioInpositionUse, "radioInpositionUse");
            this.radioInpositionUse.Name = "radioInpositionUse";
            // 
            // radInpositionLogic
            // 
            resources.ApplyResources(this.radInpositionLogic, "radInpositionLogic");
            this.radInpositionLogic.Name = "radInpositionLogic";
            // 
            // cC_lblCaption21
            // 
            this.cC_lblCaption21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cC_lblCaption21, "cC_lblCaption21");
            this.cC_lblCaption21.ForeColor = System.Drawing.Color.Black;
            this.cC_lblCaption21.Name = "cC_lblCaption21";
            // 
            // cc2lbl11
            // 
            this.cc2lbl11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl11, "cc2lbl11");
            this.cc2lbl11.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl11.Name = "cc2lbl11";
            // 
            // tlpCh1
            // 
            resources.ApplyResources(this.tlpCh1, "tlpCh1");
            this.tlpCh1.Controls.Add(this.cc2lbl5, 0, 5);
            this.tlpCh1.Controls.Add(this.cc2lbl1, 0, 1);
            this.tlpCh1.Controls.Add(this.cc2lbl2, 0, 2);
            this.tlpCh1.Controls.Add(this.cc2lbl3, 0, 3);
            this.tlpCh1.Controls.Add(this.cc2lbl4, 0, 4);
            this.tlpCh1.Controls.Add(this.cC_lblCaption1, 0, 0);
            this.tlpCh1.Controls.Add(this.txtOutResolution, 1, 1);
            this.tlpCh1.Controls.Add(this.txtInResolution, 1, 2);
            this.tlpCh1.Controls.Add(this.txtOutResolutionScale, 1, 3);
            this.tlpCh1.Controls.Add(this.txtMaxSpeed, 1, 5);
            this.tlpCh1.Controls.Add(this.txtMinSpeed, 1, 4);
            this.tlpCh1.Name = "tlpCh1";
            // 
            // cc2lbl5
            // 
            this.cc2lbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl5, "cc2lbl5");
            this.cc2lbl5.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl5.Name = "cc2lbl5";
            // 
            // cc2lbl1
            // 
            this.cc2lbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl1, "cc2lbl1");
            this.cc2lbl1.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl1.Name = "cc2lbl1";
            // 
            // cc2lbl2
            // 
            this.cc2lbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl2, "cc2lbl2");
            this.cc2lbl2.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl2.Name = "cc2lbl2";
            // 
            // cc2lbl3
            // 
            this.cc2lbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl3, "cc2lbl3");
            this.cc2lbl3.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl3.Name = "cc2lbl3";
            // 
            // cc2lbl4
            // 
            this.cc2lbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl4, "cc2lbl4");
            this.cc2lbl4.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl4.Name = "cc2lbl4";
            // 
            // cC_lblCaption1
            // 
            resources.ApplyResources(this.cC_lblCaption1, "cC_lblCaption1");
            this.cC_lblCaption1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.tlpCh1.SetColumnSpan(this.cC_lblCaption1, 2);
            this.cC_lblCaption1.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption1.Name = "cC_lblCaption1";
            // 
            // txtOutResolution
            // 
            this.txtOutResolution.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtOutResolution, "txtOutResolution");
            this.txtOutResolution.MaxVal = 2147483647D;
            this.txtOutResolution.MinVal = 0D;
            this.txtOutResolution.Name = "txtOutResolution";
            this.txtOutResolution.ShortcutsEnabled = false;
            this.txtOutResolution.Leave += new System.EventHandler(this.TextBox_Leave);
            this.txtOutResolution.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // txtInResolution
            // 
            this.txtInResolution.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtInResolution, "txtInResolution");
            this.txtInResolution.MaxVal = 2147483647D;
            this.txtInResolution.MinVal = 0D;
            this.txtInResolution.Name = "txtInResolution";
            this.txtInResolution.ShortcutsEnabled = false;
            this.txtInResolution.Leave += new System.EventHandler(this.TextBox_Leave);
            this.txtInResolution.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // txtOutResolutionScale
            // 
            this.txtOutResolutionScale.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtOutResolutionScale, "txtOutResolutionScale");
            this.txtOutResolutionScale.Name = "txtOutResolutionScale";
            // 
            // txtMaxSpeed
            // 
            this.txtMaxSpeed.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtMaxSpeed, "txtMaxSpeed");
            this.txtMaxSpeed.MaxVal = 2147483647D;
            this.txtMaxSpeed.MinVal = 0D;
            this.txtMaxSpeed.Name = "txtMaxSpeed";
            this.txtMaxSpeed.ShortcutsEnabled = false;
            this.txtMaxSpeed.Leave += new System.EventHandler(this.TextBox_Leave);
            this.txtMaxSpeed.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // txtMinSpeed
            // 
            this.txtMinSpeed.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtMinSpeed, "txtMinSpeed");
            this.txtMinSpeed.Name = "txtMinSpeed";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.radELLogic, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.cc2lbl18, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.cc2lbl19, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.radELStop, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.cC_lblCaption5, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // radELLogic
            // 
            resources.ApplyResources(this.radELLogic, "radELLogic");
            this.radELLogic.Name = "radELLogic";
            // 
            // cc2lbl18
            // 
            this.cc2lbl18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl18, "cc2lbl18");
            this.cc2lbl18.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl18.Name = "cc2lbl18";
            // 
            // cc2lbl19
            // 
            this.cc2lbl19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl19, "cc2lbl19");
            this.cc2lbl19.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl19.Name = "cc2lbl19";
            // 
            // radELStop
            // 
            this.radELStop.BackColor = System.Drawing.Color.White;
            this.radELStop.Controls.Add(this.radStopReduceSpeed);
            this.radELStop.Controls.Add(this.radStopRightNow);
            resources.ApplyResources(this.radELStop, "radELStop");
            this.radELStop.Name = "radELStop";
            // 
            // radStopReduceSpeed
            // 
            resources.ApplyResources(this.radStopReduceSpeed, "radStopReduceSpeed");
            this.radStopReduceSpeed.Name = "radStopReduceSpeed";
            this.radStopReduceSpeed.UseVisualStyleBackColor = true;
            // 
            // radStopRightNow
            // 
            resources.ApplyResources(this.radStopRightNow, "radStopRightNow");
            this.radStopRightNow.Checked = true;
            this.radStopRightNow.Name = "radStopRightNow";
            this.radStopRightNow.TabStop = true;
            this.radStopRightNow.UseVisualStyleBackColor = true;
            // 
            // cC_lblCaption5
            // 
            resources.ApplyResources(this.cC_lblCaption5, "cC_lblCaption5");
            this.cC_lblCaption5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.tableLayoutPanel4.SetColumnSpan(this.cC_lblCaption5, 2);
            this.cC_lblCaption5.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption5.Name = "cC_lblCaption5";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.radReturnORGInputLogic, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.cc2lbl14, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.cmbReturnORGNPtrn, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.cc2lbl15, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.cC_lblCaption2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cc2lbl13, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 1, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // radReturnORGInputLogic
            // 
            resources.ApplyResources(this.radReturnORGInputLogic, "radReturnORGInputLogic");
            this.radReturnORGInputLogic.Name = "radReturnORGInputLogic";
            // 
            // cc2lbl14
            // 
            this.cc2lbl14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl14, "cc2lbl14");
            this.cc2lbl14.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl14.Name = "cc2lbl14";
            // 
            // cmbReturnORGNPtrn
            // 
            this.cmbReturnORGNPtrn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cmbReturnORGNPtrn, "cmbReturnORGNPtrn");
            this.cmbReturnORGNPtrn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReturnORGNPtrn.FormattingEnabled = true;
            this.cmbReturnORGNPtrn.Name = "cmbReturnORGNPtrn";
            // 
            // cc2lbl15
            // 
            this.cc2lbl15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl15, "cc2lbl15");
            this.cc2lbl15.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl15.Name = "cc2lbl15";
            // 
            // cC_lblCaption2
            // 
            resources.ApplyResources(this.cC_lblCaption2, "cC_lblCaption2");
            this.cC_lblCaption2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.tableLayoutPanel3.SetColumnSpan(this.cC_lblCaption2, 2);
            this.cC_lblCaption2.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption2.Name = "cC_lblCaption2";
            // 
            // cc2lbl13
            // 
            this.cc2lbl13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl13, "cc2lbl13");
            this.cc2lbl13.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl13.Name = "cc2lbl13";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.radReturnORGNEZinput_PositiveEdge);
            this.panel1.Controls.Add(this.radReturnORGNEZinput_NegativeEdge);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // radReturnORGNEZinput_PositiveEdge
            // 
            resources.ApplyResources(this.radReturnORGNEZinput_PositiveEdge, "radReturnORGNEZinput_PositiveEdge");
            this.radReturnORGNEZinput_PositiveEdge.Name = "radReturnORGNEZinput_PositiveEdge";
            this.radReturnORGNEZinput_PositiveEdge.UseVisualStyleBackColor = true;
            // 
            // radReturnORGNEZinput_NegativeEdge
            // 
            resources.ApplyResources(this.radReturnORGNEZinput_NegativeEdge, "radReturnORGNEZinput_NegativeEdge");
            this.radReturnORGNEZinput_NegativeEdge.Checked = true;
            this.radReturnORGNEZinput_NegativeEdge.Name = "radReturnORGNEZinput_NegativeEdge";
            this.radReturnORGNEZinput_NegativeEdge.TabStop = true;
            this.radReturnORGNEZinput_NegativeEdge.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // radReturnORGNDirection
            // 
            this.radReturnORGNDirection.BackColor = System.Drawing.Color.White;
            this.radReturnORGNDirection.Controls.Add(this.radReturnORGNDirectionMinus);
            this.radReturnORGNDirection.Controls.Add(this.radReturnORGNDirectionPlus);
            this.radReturnORGNDirection.Controls.Add(this.label30);
            resources.ApplyResources(this.radReturnORGNDirection, "radReturnORGNDirection");
            this.radReturnORGNDirection.Name = "radReturnORGNDirection";
            // 
            // radReturnORGNDirectionMinus
            // 
            resources.ApplyResources(this.radReturnORGNDirectionMinus, "radReturnORGNDirectionMinus");
            this.radReturnORGNDirectionMinus.Name = "radReturnORGNDirectionMinus";
            this.radReturnORGNDirectionMinus.UseVisualStyleBackColor = true;
            // 
            // radReturnORGNDirectionPlus
            // 
            resources.ApplyResources(this.radReturnORGNDirectionPlus, "radReturnORGNDirectionPlus");
            this.radReturnORGNDirectionPlus.Checked = true;
            this.radReturnORGNDirectionPlus.Name = "radReturnORGNDirectionPlus";
            this.radReturnORGNDirectionPlus.TabStop = true;
            this.radReturnORGNDirectionPlus.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.cc2lbl16, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cc2lbl17, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.RadFBCounterDirection, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.cmbFBCounterMode, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cC_lblCaption4, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // cc2lbl16
            // 
            this.cc2lbl16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl16, "cc2lbl16");
            this.cc2lbl16.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl16.Name = "cc2lbl16";
            // 
            // cc2lbl17
            // 
            this.cc2lbl17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl17, "cc2lbl17");
            this.cc2lbl17.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl17.Name = "cc2lbl17";
            // 
            // RadFBCounterDirection
            // 
            this.RadFBCounterDirection.BackColor = System.Drawing.Color.White;
            this.RadFBCounterDirection.Controls.Add(this.RadCountDirectionMinus);
            this.RadFBCounterDirection.Controls.Add(this.radCountDirectionPlus);
            resources.ApplyResources(this.RadFBCounterDirection, "RadFBCounterDirection");
            this.RadFBCounterDirection.Name = "RadFBCounterDirection";
            // 
            // RadCountDirectionMinus
            // 
            resources.ApplyResources(this.RadCountDirectionMinus, "RadCountDirectionMinus");
            this.RadCountDirectionMinus.Name = "RadCountDirectionMinus";
            this.RadCountDirectionMinus.UseVisualStyleBackColor = true;
            // 
            // radCountDirectionPlus
            // 
            resources.ApplyResources(this.radCountDirectionPlus, "radCountDirectionPlus");
            this.radCountDirectionPlus.Checked = true;
            this.radCountDirectionPlus.Name = "radCountDirectionPlus";
            this.radCountDirectionPlus.TabStop = true;
            this.radCountDirectionPlus.UseVisualStyleBackColor = true;
            // 
            // cmbFBCounterMode
            // 
            this.cmbFBCounterMode.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cmbFBCounterMode, "cmbFBCounterMode");
            this.cmbFBCounterMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFBCounterMode.FormattingEnabled = true;
            this.cmbFBCounterMode.Name = "cmbFBCounterMode";
            // 
            // cC_lblCaption4
            // 
            resources.ApplyResources(this.cC_lblCaption4, "cC_lblCaption4");
            this.cC_lblCaption4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
            this.tableLayoutPanel2.SetColumnSpan(this.cC_lblCaption4, 2);
            this.cC_lblCaption4.ForeColor = System.Drawing.Color.AliceBlue;
            this.cC_lblCaption4.Name = "cC_lblCaption4";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label54
            // 
            this.label54.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtComment
            // 
            this.txtComment.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.Name = "txtComment";
            // 
            // radServoLogic
            // 
            this.radServoLogic.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.radServoLogic, "radServoLogic");
            this.radServoLogic.Name = "radServoLogic";
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // radALMClearLogic
            // 
            resources.ApplyResources(this.radALMClearLogic, "radALMClearLogic");
            this.radALMClearLogic.Name = "radALMClearLogic";
            // 
            // txtReturnORGNReduceTime
            // 
            this.txtReturnORGNReduceTime.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtReturnORGNReduceTime, "txtReturnORGNReduceTime");
            this.txtReturnORGNReduceTime.MaxVal = 2147483647D;
            this.txtReturnORGNReduceTime.MinVal = 0D;
            this.txtReturnORGNReduceTime.Name = "txtReturnORGNReduceTime";
            this.txtReturnORGNReduceTime.ShortcutsEnabled = false;
            // 
            // radBrakeLogic
            // 
            resources.ApplyResources(this.radBrakeLogic, "radBrakeLogic");
            this.radBrakeLogic.Name = "radBrakeLogic";
            // 
            // cc2lbl12
            // 
            this.cc2lbl12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl12, "cc2lbl12");
            this.cc2lbl12.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl12.Name = "cc2lbl12";
            // 
            // cc2lbl9
            // 
            this.cc2lbl9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl9, "cc2lbl9");
            this.cc2lbl9.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl9.Name = "cc2lbl9";
            // 
            // cc2lbl8
            // 
            this.cc2lbl8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(237)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.cc2lbl8, "cc2lbl8");
            this.cc2lbl8.ForeColor = System.Drawing.Color.Black;
            this.cc2lbl8.Name = "cc2lbl8";
            // 
            // txtReturnORGAccelTime
            // 
            this.txtReturnORGAccelTime.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtReturnORGAccelTime, "txtReturnORGAccelTime");
            this.txtReturnORGAccelTime.MaxVal = 2147483647D;
            this.txtReturnORGAccelTime.MinVal = 0D;
            this.txtReturnORGAccelTime.Name = "txtReturnORGAccelTime";
            this.txtReturnORGAccelTime.ShortcutsEnabled = false;
            // 
            // txtReturnORGSpeed
            // 
            this.txtReturnORGSpeed.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtReturnORGSpeed, "txtReturnORGSpeed");
            this.txtReturnORGSpeed.MaxVal = 2147483647D;
            this.txtReturnORGSpeed.MinVal = 0D;
            this.txtReturnORGSpeed.Name = "txtReturnORGSpeed";
            this.txtReturnORGSpeed.ShortcutsEnabled = false;
            // 
            // UC_Brd_P
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.radServoLogic);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.radALMClearLogic);
            this.Controls.Add(this.txtReturnORGNReduceTime);
            this.Controls.Add(this.label54);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.radBrakeLogic);
            this.Controls.Add(this.cc2lbl12);
            this.Controls.Add(this.cc2lbl9);
            this.Controls.Add(this.radReturnORGNDirection);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.cc2lbl8);
            this.Controls.Add(this.tableLayoutPanel4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tlpCh1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.txtReturnORGAccelTime);
            this.Controls.Add(this.txtReturnORGSpeed);
            this.Name = "UC_Brd_P";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tlpCh1.ResumeLayout(false);
            this.tlpCh1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.radELStop.ResumeLayout(false);
            this.radELStop.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.radReturnORGNDirection.ResumeLayout(false);
            this.radReturnORGNDirection.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.RadFBCounterDirection.ResumeLayout(false);
            this.RadFBCounterDirection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CC_lblCaption2 cc2lbl1;
        private CC_lblCaption2 cc2lbl2;
        private CC_lblCaption2 cc2lbl3;
        private CC_lblCaption2 cc2lbl4;
        private CC_lblCaption2 cc2lbl5;
        private CC_lblCaption2 cc2lbl6;
        private CC_lblCaption2 cc2lbl7;
        private CC_lblCaption2 cc2lbl8;
        private CC_lblCaption2 cc2lbl9;
        private CC_lblCaption2 cc2lbl10;
        private CC_lblCaption2 cc2lbl11;
        private CC_lblCaption2 cc2lbl12;
        private CC_lblCaption2 cc2lbl14;
        private CC_lblCaption2 cc2lbl13;
        private System.Windows.Forms.TableLayoutPanel tlpCh1;
        private CC_lblCaption2 cc2lbl15;
        private CC_lblCaption2 cc2lbl16;
        private CC_lblCaption2 cc2lbl17;
        private CC_lblCaption2 cc2lbl18;
        private CC_lblCaption2 cc2lbl19;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        public System.Windows.Forms.Panel radELStop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel radReturnORGNDirection;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel RadFBCounterDirection;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        #region CC
        public System.Windows.Forms.RadioButton RadCountDirectionMinus;
        public System.Windows.Forms.RadioButton radCountDirectionPlus;
        public CC_CmbBox cmbFBCounterMode;
        public System.Windows.Forms.RadioButton radReturnORGNDirectionMinus;
        public System.Windows.Forms.RadioButton radReturnORGNDirectionPlus;
        public CC_TxtBox_Number txtReturnORGNReduceTime;
        public CC_CmbBox cmbReturnORGNPtrn;
        public CC_TxtBox_Number txtReturnORGAccelTime;
        public CC_TxtBox_Number txtReturnORGSpeed;
        public UC_Brd_P_RadioButton_logic radReturnORGInputLogic;
        public CC_TxtBox txtOutResolutionScale;
        public CC_TxtBox txtComment;
        public CC_TxtBox txtName;
        private CC_lblCaption cC_lblCaption3;
        private CC_lblCaption cC_lblCaption1;
        private CC_lblCaption cC_lblCaption5;
        private CC_lblCaption cC_lblCaption2;
        private CC_lblCaption cC_lblCaption4;
        public UC_Brd_P_RadioButton_logic radServoLogic;
        public UC_Brd_P_RadioButton_logic radERCLogic;
        public UC_Brd_P_RadioButton_logic radBrakeLogic;
        public UC_Brd_P_RadioButton_logic radInpositionLogic;
        public UC_Brd_P_RadioButton_logic radALMInputLogic;
        public UC_Brd_P_RadioButton_logic radALMClearLogic;
        public CC_CmbBox cmbOutPulseMode;
        public CC_TxtBox_Number txtOutResolution;
        public CC_TxtBox_Number txtInResolution;
        public CC_TxtBox txtMinSpeed;
        public CC_TxtBox_Number txtMaxSpeed;
        public UC_Brd_P_RadioButton_logic radELLogic;
        public System.Windows.Forms.RadioButton radStopRightNow;
        public System.Windows.Forms.RadioButton radStopReduceSpeed;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.RadioButton radReturnORGNEZinput_PositiveEdge;
        public System.Windows.Forms.RadioButton radReturnORGNEZinput_NegativeEdge;
        #region MSG
        private string m_lastText;
        public static class Msg
        {
            public const string 出力パルスパターン1 = "出力パルスパターン1";
            public const string 出力パルスパターン2 = "出力パルスパターン2";
            public const string 出力パルスパターン3 = "出力パルスパターン3";
            public const string 出力パルスパターン4 = "出力パルスパターン4";
            public const string 出力パルスパターン5 = "出力パルスパターン5";
            public const string 出力パルスパターン6 = "出力パルスパターン6";
            public const string 出力パルスパターン7 = "出力パルスパターン7";
            public const string 出力パルスパターン8 = "出力パルスパターン8";
            public const string 動作1 = "動作1";
            public const string 動作2 = "動作2";
            public const string 動作3 = "動作3";
            public const string 動作1Z相使用 = "動作1(Z相使用)";
            public const string 動作2Z相使用 = "動作2(Z相使用)";
            public const string 動作3Z相使用 = "動作3(Z相使用)";
            public const string 角度90度位相差1逓倍 = "90度位相差1逓倍";
            public const string 角度90度位相差2逓倍 = "90度位相差2逓倍";
            public const string 角度90度位相差4逓倍 = "90度位相差4逓倍";
            public const string EAｶｳﾝﾄｱｯﾌﾟEBｶｳﾝﾄﾀﾞｳﾝ = "EAｶｳﾝﾄｱｯﾌﾟ/EBｶｳﾝﾄﾀﾞｳﾝ";
        }
        #endregion
        #endregion
        private CC_lblCaption2 cC_lblCaption21;
        public UC_Brd_P_RadioButton_use radioInpositionUse;
        #region Function
        public UC_Brd_P()
        {
            InitializeComponent();
            Init();
        }
        private void Init()
        {
            this.cmbOutPulseMode.Items.AddRange(
            new string[] { Msg.出力パルスパターン1, Msg.出力パルスパターン2, Msg.出力パルスパターン3, Msg.出力パルスパターン4, Msg.出力パルスパターン5, Msg.出力パルスパターン6, Msg.出力パルスパターン7, Msg.出力パルスパターン8 });
            this.cmbOutPulseMode.SelectedIndex = 0;
            this.cmbReturnORGNPtrn.Items.AddRange(
                new string[] { Msg.動作1, Msg.動作2, Msg.動作3, Msg.動作1Z相使用, Msg.動作2Z相使用, Msg.動作3Z相使用 });
            this.cmbReturnORGNPtrn.SelectedIndex = 0;
            this.cmbFBCounterMode.Items.AddRange(
                new string[] { Msg.角度90度位相差1逓倍, Msg.角度90度位相差2逓倍, Msg.角度90度位相差4逓倍, Msg.EAｶｳﾝﾄｱｯﾌﾟEBｶｳﾝﾄﾀﾞｳﾝ});
            this.cmbFBCounterMode.SelectedIndex = 0;

            this.txtInResolution.MaxVal = double.MaxValue;
            this.txtInResolution.MinVal = 0;
            this.txtOutResolution.MaxVal = double.MaxValue;
            this.txtOutResolution.MinVal = 0;
            this.txtMaxSpeed.MaxVal = double.MaxValue;
            this.txtMaxSpeed.MinVal = -double.Epsilon;
            
            this.radioInpositionUse.value_use.CheckedChanged += (a, b) =>
            {
                this.radInpositionLogic.Enabled = this.radioInpositionUse.value_use.Checked;
            };
            this.radioInpositionUse.value_use.Checked = true;
        }
        #endregion
        #region Event
        private void TextBox_Enter(object sender, EventArgs e)
        {
            m_lastText = ((CC_TxtBox_Number)sender).Text;
        }
        private void TextBox_Leave(object sender, EventArgs e)
        {
            double value;
            if (double.TryParse(((TextBox)sender).Text, out value) == false || value <= 0)
            {
                ((CC_TxtBox_Number)sender).Text = m_lastText;
            }
        }
        #endregion
    }
}
