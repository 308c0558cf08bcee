namespace NX2K_Project_Navigator.UI {
	partial class UC_DBG_P {
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_DBG_P));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.cC_lblCaption8 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.lblServoOnSig = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.cC_lblCaption16 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.cC_lblCaption12 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.lblARMClear = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.lblReturnORGNSensor = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.lblPOT = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.cC_lblCaption17 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.cC_lblCaption20 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.cC_lblCaption18 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.cC_lblCaption19 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.lblMOT = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.cC_lblCaption15 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.cC_lblCaption11 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.cC_lblCaption13 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.cC_lblCaption3 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.lblDA = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.cC_lblCaption6 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.lblFC = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.lblIMP = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.lblState = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.lblPC = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.lblBrakeClear = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.lblDCounterClear = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnDCounterClear = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnINCMinus = new System.Windows.Forms.Button();
			this.btnINCPluse = new System.Windows.Forms.Button();
			this.InchStopButton = new System.Windows.Forms.Button();
			this.btnBrakeClear = new System.Windows.Forms.Button();
			this.btnZeroPoint = new System.Windows.Forms.Button();
			this.btnARMClear = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.btnJogMinus = new System.Windows.Forms.Button();
			this.btnJogPluse = new System.Windows.Forms.Button();
			this.btnCounterClear = new System.Windows.Forms.Button();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.cC_lblCaption4 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.lblSpeedTime = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.cC_lblCaption1 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.txtLoc = new NX2K_Project_Navigator.UI.CC_TxtBox_Number();
			this.lblSpeed = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.cC_lblCaption5 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.txtSpeed = new NX2K_Project_Navigator.UI.CC_TxtBox_Number();
			this.txtInitSpeed = new NX2K_Project_Navigator.UI.CC_TxtBox_Number();
			this.txtSpeedTime = new NX2K_Project_Navigator.UI.CC_TxtBox_Number();
			this.cmbSpeedMode = new NX2K_Project_Navigator.UI.CC_CmbBox();
			this.txtINCValue = new NX2K_Project_Navigator.UI.CC_TxtBox_Number();
			this.cmbSpeedConfMode = new NX2K_Project_Navigator.UI.CC_CmbBox();
			this.lbl = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.cC_lblCaption2 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.cC_lblCaption7 = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radReturnORGNMinus = new System.Windows.Forms.RadioButton();
			this.radReturnORGNPlus = new System.Windows.Forms.RadioButton();
			this.btnServoToggle = new System.Windows.Forms.Button();
			this.btnReturnORGN = new System.Windows.Forms.Button();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.lblPName = new NX2K_Project_Navigator.UI.CC_lblMonitor();
			this.lblPNameCap = new NX2K_Project_Navigator.UI.CC_lblCaption();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption8, 0, 11);
			this.tableLayoutPanel1.Controls.Add(this.lblServoOnSig, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption16, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption12, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblARMClear, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.lblReturnORGNSensor, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblPOT, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption17, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption20, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption18, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption19, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblMOT, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption15, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption11, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption13, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption3, 0, 9);
			this.tableLayoutPanel1.Controls.Add(this.lblDA, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.cC_lblCaption6, 0, 10);
			this.tableLayoutPanel1.Controls.Add(this.lblFC, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblIMP, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblState, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblPC, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblBrakeClear, 1, 10);
			this.tableLayoutPanel1.Controls.Add(this.lblDCounterClear, 1, 11);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// cC_lblCaption8
			// 
			resources.ApplyResources(this.cC_lblCaption8, "cC_lblCaption8");
			this.cC_lblCaption8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption8.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption8.Name = "cC_lblCaption8";
			// 
			// lblServoOnSig
			// 
			resources.ApplyResources(this.lblServoOnSig, "lblServoOnSig");
			this.lblServoOnSig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblServoOnSig.ForeColor = System.Drawing.Color.Black;
			this.lblServoOnSig.Name = "lblServoOnSig";
			// 
			// cC_lblCaption16
			// 
			resources.ApplyResources(this.cC_lblCaption16, "cC_lblCaption16");
			this.cC_lblCaption16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption16.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption16.Name = "cC_lblCaption16";
			// 
			// cC_lblCaption12
			// 
			resources.ApplyResources(this.cC_lblCaption12, "cC_lblCaption12");
			this.cC_lblCaption12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption12.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption12.Name = "cC_lblCaption12";
			// 
			// lblARMClear
			// 
			resources.ApplyResources(this.lblARMClear, "lblARMClear");
			this.lblARMClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblARMClear.ForeColor = System.Drawing.Color.Black;
			this.lblARMClear.Name = "lblARMClear";
			// 
			// lblReturnORGNSensor
			// 
			resources.ApplyResources(this.lblReturnORGNSensor, "lblReturnORGNSensor");
			this.lblReturnORGNSensor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblReturnORGNSensor.ForeColor = System.Drawing.Color.Black;
			this.lblReturnORGNSensor.Name = "lblReturnORGNSensor";
			// 
			// lblPOT
			// 
			resources.ApplyResources(this.lblPOT, "lblPOT");
			this.lblPOT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblPOT.ForeColor = System.Drawing.Color.Black;
			this.lblPOT.Name = "lblPOT";
			// 
			// cC_lblCaption17
			// 
			resources.ApplyResources(this.cC_lblCaption17, "cC_lblCaption17");
			this.cC_lblCaption17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption17.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption17.Name = "cC_lblCaption17";
			// 
			// cC_lblCaption20
			// 
			resources.ApplyResources(this.cC_lblCaption20, "cC_lblCaption20");
			this.cC_lblCaption20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption20.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption20.Name = "cC_lblCaption20";
			// 
			// cC_lblCaption18
			// 
			resources.ApplyResources(this.cC_lblCaption18, "cC_lblCaption18");
			this.cC_lblCaption18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption18.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption18.Name = "cC_lblCaption18";
			// 
			// cC_lblCaption19
			// 
			resources.ApplyResources(this.cC_lblCaption19, "cC_lblCaption19");
			this.cC_lblCaption19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption19.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption19.Name = "cC_lblCaption19";
			// 
			// lblMOT
			// 
			resources.ApplyResources(this.lblMOT, "lblMOT");
			this.lblMOT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblMOT.ForeColor = System.Drawing.Color.Black;
			this.lblMOT.Name = "lblMOT";
			// 
			// cC_lblCaption15
			// 
			resources.ApplyResources(this.cC_lblCaption15, "cC_lblCaption15");
			this.cC_lblCaption15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption15.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption15.Name = "cC_lblCaption15";
			// 
			// cC_lblCaption11
			// 
			resources.ApplyResources(this.cC_lblCaption11, "cC_lblCaption11");
			this.cC_lblCaption11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption11.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption11.Name = "cC_lblCaption11";
			// 
			// cC_lblCaption13
			// 
			resources.ApplyResources(this.cC_lblCaption13, "cC_lblCaption13");
			this.cC_lblCaption13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption13.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption13.Name = "cC_lblCaption13";
			// 
			// cC_lblCaption3
			// 
			resources.ApplyResources(this.cC_lblCaption3, "cC_lblCaption3");
			this.cC_lblCaption3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption3.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption3.Name = "cC_lblCaption3";
			// 
			// lblDA
			// 
			resources.ApplyResources(this.lblDA, "lblDA");
			this.lblDA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblDA.ForeColor = System.Drawing.Color.Black;
			this.lblDA.Name = "lblDA";
			// 
			// cC_lblCaption6
			// 
			resources.ApplyResources(this.cC_lblCaption6, "cC_lblCaption6");
			this.cC_lblCaption6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption6.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption6.Name = "cC_lblCaption6";
			// 
			// lblFC
			// 
			resources.ApplyResources(this.lblFC, "lblFC");
			this.lblFC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblFC.ForeColor = System.Drawing.Color.Black;
			this.lblFC.Name = "lblFC";
			// 
			// lblIMP
			// 
			resources.ApplyResources(this.lblIMP, "lblIMP");
			this.lblIMP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblIMP.ForeColor = System.Drawing.Color.Black;
			this.lblIMP.Name = "lblIMP";
			// 
			// lblState
			// 
			resources.ApplyResources(this.lblState, "lblState");
			this.lblState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblState.ForeColor = System.Drawing.Color.Black;
			this.lblState.Name = "lblState";
			// 
			// lblPC
			// 
			resources.ApplyResources(this.lblPC, "lblPC");
			this.lblPC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblPC.ForeColor = System.Drawing.Color.Black;
			this.lblPC.Name = "lblPC";
			// 
			// lblBrakeClear
			// 
			resources.ApplyResources(this.lblBrakeClear, "lblBrakeClear");
			this.lblBrakeClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblBrakeClear.ForeColor = System.Drawing.Color.Black;
			this.lblBrakeClear.Name = "lblBrakeClear";
			// 
			// lblDCounterClear
			// 
			resources.ApplyResources(this.lblDCounterClear, "lblDCounterClear");
			this.lblDCounterClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblDCounterClear.ForeColor = System.Drawing.Color.Black;
			this.lblDCounterClear.Name = "lblDCounterClear";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnDCounterClear);
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Controls.Add(this.btnBrakeClear);
			this.groupBox2.Controls.Add(this.btnZeroPoint);
			this.groupBox2.Controls.Add(this.btnARMClear);
			this.groupBox2.Controls.Add(this.groupBox4);
			this.groupBox2.Controls.Add(this.btnCounterClear);
			this.groupBox2.Controls.Add(this.tableLayoutPanel2);
			this.groupBox2.Controls.Add(this.btnServoToggle);
			this.groupBox2.Controls.Add(this.btnReturnORGN);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// btnDCounterClear
			// 
			resources.ApplyResources(this.btnDCounterClear, "btnDCounterClear");
			this.btnDCounterClear.Name = "btnDCounterClear";
			this.btnDCounterClear.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnINCMinus);
			this.groupBox3.Controls.Add(this.btnINCPluse);
			this.groupBox3.Controls.Add(this.InchStopButton);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// btnINCMinus
			// 
			resources.ApplyResources(this.btnINCMinus, "btnINCMinus");
			this.btnINCMinus.Name = "btnINCMinus";
			this.btnINCMinus.UseVisualStyleBackColor = true;
			// 
			// btnINCPluse
			// 
			resources.ApplyResources(this.btnINCPluse, "btnINCPluse");
			this.btnINCPluse.Name = "btnINCPluse";
			this.btnINCPluse.UseVisualStyleBackColor = true;
			// 
			// InchStopButton
			// 
			resources.ApplyResources(this.InchStopButton, "InchStopButton");
			this.InchStopButton.Name = "InchStopButton";
			this.InchStopButton.UseVisualStyleBackColor = true;
			// 
			// btnBrakeClear
			// 
			resources.ApplyResources(this.btnBrakeClear, "btnBrakeClear");
			this.btnBrakeClear.Name = "btnBrakeClear";
			this.btnBrakeClear.UseVisualStyleBackColor = true;
			// 
			// btnZeroPoint
			// 
			resources.ApplyResources(this.btnZeroPoint, "btnZeroPoint");
			this.btnZeroPoint.Name = "btnZeroPoint";
			this.btnZeroPoint.UseVisualStyleBackColor = true;
			// 
			// btnARMClear
			// 
			resources.ApplyResources(this.btnARMClear, "btnARMClear");
			this.btnARMClear.Name = "btnARMClear";
			this.btnARMClear.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.btnJogMinus);
			this.groupBox4.Controls.Add(this.btnJogPluse);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// btnJogMinus
			// 
			resources.ApplyResources(this.btnJogMinus, "btnJogMinus");
			this.btnJogMinus.Name = "btnJogMinus";
			this.btnJogMinus.UseVisualStyleBackColor = true;
			// 
			// btnJogPluse
			// 
			resources.ApplyResources(this.btnJogPluse, "btnJogPluse");
			this.btnJogPluse.Name = "btnJogPluse";
			this.btnJogPluse.UseVisualStyleBackColor = true;
			// 
			// btnCounterClear
			// 
			resources.ApplyResources(this.btnCounterClear, "btnCounterClear");
			this.btnCounterClear.Name = "btnCounterClear";
			this.btnCounterClear.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel2.Controls.Add(this.cC_lblCaption4, 0, 6);
			this.tableLayoutPanel2.Controls.Add(this.lblSpeedTime, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.cC_lblCaption1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.txtLoc, 1, 6);
			this.tableLayoutPanel2.Controls.Add(this.lblSpeed, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.cC_lblCaption5, 0, 5);
			this.tableLayoutPanel2.Controls.Add(this.txtSpeed, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.txtInitSpeed, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.txtSpeedTime, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.cmbSpeedMode, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.txtINCValue, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.cmbSpeedConfMode, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.lbl, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.cC_lblCaption2, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.cC_lblCaption7, 0, 7);
			this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 7);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// cC_lblCaption4
			// 
			resources.ApplyResources(this.cC_lblCaption4, "cC_lblCaption4");
			this.cC_lblCaption4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption4.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption4.Name = "cC_lblCaption4";
			// 
			// lblSpeedTime
			// 
			resources.ApplyResources(this.lblSpeedTime, "lblSpeedTime");
			this.lblSpeedTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.lblSpeedTime.ForeColor = System.Drawing.Color.AliceBlue;
			this.lblSpeedTime.Name = "lblSpeedTime";
			// 
			// cC_lblCaption1
			// 
			resources.ApplyResources(this.cC_lblCaption1, "cC_lblCaption1");
			this.cC_lblCaption1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption1.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption1.Name = "cC_lblCaption1";
			// 
			// txtLoc
			// 
			this.txtLoc.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.txtLoc, "txtLoc");
			this.txtLoc.MaxVal = 2147483647D;
			this.txtLoc.MinVal = 0D;
			this.txtLoc.Name = "txtLoc";
			this.txtLoc.ShortcutsEnabled = false;
			// 
			// lblSpeed
			// 
			resources.ApplyResources(this.lblSpeed, "lblSpeed");
			this.lblSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.lblSpeed.ForeColor = System.Drawing.Color.AliceBlue;
			this.lblSpeed.Name = "lblSpeed";
			// 
			// cC_lblCaption5
			// 
			resources.ApplyResources(this.cC_lblCaption5, "cC_lblCaption5");
			this.cC_lblCaption5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption5.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption5.Name = "cC_lblCaption5";
			// 
			// txtSpeed
			// 
			this.txtSpeed.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.txtSpeed, "txtSpeed");
			this.txtSpeed.MaxVal = 2147483647D;
			this.txtSpeed.MinVal = 0D;
			this.txtSpeed.Name = "txtSpeed";
			this.txtSpeed.ShortcutsEnabled = false;
			// 
			// txtInitSpeed
			// 
			this.txtInitSpeed.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.txtInitSpeed, "txtInitSpeed");
			this.txtInitSpeed.MaxVal = 2147483647D;
			this.txtInitSpeed.MinVal = 0D;
			this.txtInitSpeed.Name = "txtInitSpeed";
			this.txtInitSpeed.ShortcutsEnabled = false;
			// 
			// txtSpeedTime
			// 
			this.txtSpeedTime.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.txtSpeedTime, "txtSpeedTime");
			this.txtSpeedTime.MaxVal = 2147483647D;
			this.txtSpeedTime.MinVal = 0D;
			this.txtSpeedTime.Name = "txtSpeedTime";
			this.txtSpeedTime.ShortcutsEnabled = false;
			// 
			// cmbSpeedMode
			// 
			this.cmbSpeedMode.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.cmbSpeedMode, "cmbSpeedMode");
			this.cmbSpeedMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSpeedMode.FormattingEnabled = true;
			this.cmbSpeedMode.Name = "cmbSpeedMode";
			this.cmbSpeedMode.SelectedIndexChanged += new System.EventHandler(this.cmbSpeedMode_SelectedIndexChanged);
			// 
			// txtINCValue
			// 
			this.txtINCValue.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.txtINCValue, "txtINCValue");
			this.txtINCValue.MaxVal = 2147483647D;
			this.txtINCValue.MinVal = 0D;
			this.txtINCValue.Name = "txtINCValue";
			this.txtINCValue.ShortcutsEnabled = false;
			// 
			// cmbSpeedConfMode
			// 
			this.cmbSpeedConfMode.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.cmbSpeedConfMode, "cmbSpeedConfMode");
			this.cmbSpeedConfMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSpeedConfMode.FormattingEnabled = true;
			this.cmbSpeedConfMode.Name = "cmbSpeedConfMode";
			this.cmbSpeedConfMode.SelectedIndexChanged += new System.EventHandler(this.cmbSpeedMode_SelectedIndexChanged);
			// 
			// lbl
			// 
			resources.ApplyResources(this.lbl, "lbl");
			this.lbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.lbl.ForeColor = System.Drawing.Color.AliceBlue;
			this.lbl.Name = "lbl";
			// 
			// cC_lblCaption2
			// 
			resources.ApplyResources(this.cC_lblCaption2, "cC_lblCaption2");
			this.cC_lblCaption2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption2.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption2.Name = "cC_lblCaption2";
			// 
			// cC_lblCaption7
			// 
			resources.ApplyResources(this.cC_lblCaption7, "cC_lblCaption7");
			this.cC_lblCaption7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.cC_lblCaption7.ForeColor = System.Drawing.Color.AliceBlue;
			this.cC_lblCaption7.Name = "cC_lblCaption7";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radReturnORGNMinus);
			this.panel1.Controls.Add(this.radReturnORGNPlus);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// radReturnORGNMinus
			// 
			resources.ApplyResources(this.radReturnORGNMinus, "radReturnORGNMinus");
			this.radReturnORGNMinus.Name = "radReturnORGNMinus";
			this.radReturnORGNMinus.TabStop = true;
			this.radReturnORGNMinus.UseVisualStyleBackColor = true;
			// 
			// radReturnORGNPlus
			// 
			resources.ApplyResources(this.radReturnORGNPlus, "radReturnORGNPlus");
			this.radReturnORGNPlus.Name = "radReturnORGNPlus";
			this.radReturnORGNPlus.TabStop = true;
			this.radReturnORGNPlus.UseVisualStyleBackColor = true;
			// 
			// btnServoToggle
			// 
			resources.ApplyResources(this.btnServoToggle, "btnServoToggle");
			this.btnServoToggle.Name = "btnServoToggle";
			this.btnServoToggle.UseVisualStyleBackColor = true;
			// 
			// btnReturnORGN
			// 
			resources.ApplyResources(this.btnReturnORGN, "btnReturnORGN");
			this.btnReturnORGN.Name = "btnReturnORGN";
			this.btnReturnORGN.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.lblPName, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.lblPNameCap, 0, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// lblPName
			// 
			resources.ApplyResources(this.lblPName, "lblPName");
			this.lblPName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
			this.lblPName.ForeColor = System.Drawing.Color.Black;
			this.lblPName.Name = "lblPName";
			// 
			// lblPNameCap
			// 
			resources.ApplyResources(this.lblPNameCap, "lblPNameCap");
			this.lblPNameCap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(78)))), ((int)(((byte)(77)))));
			this.lblPNameCap.ForeColor = System.Drawing.Color.AliceBlue;
			this.lblPNameCap.Name = "lblPNameCap";
			// 
			// UC_DBG_P
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.tableLayoutPanel4);
			this.Controls.Add(this.groupBox2);
			resources.ApplyResources(this, "$this");
			this.Name = "UC_DBG_P";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.ResumeLayout(false);

		}		
		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private CC_lblCaption cC_lblCaption11;
		private CC_lblCaption cC_lblCaption12;
		private CC_lblCaption cC_lblCaption13;
		private CC_lblCaption cC_lblCaption15;
		private CC_lblCaption cC_lblCaption16;
		private CC_lblCaption cC_lblCaption17;
		private CC_lblCaption cC_lblCaption18;
		private CC_lblCaption cC_lblCaption19;
		private CC_lblCaption cC_lblCaption20;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.GroupBox groupBox4;
		private CC_lblCaption lblSpeedTime;
		private CC_lblCaption lbl;
		private CC_lblCaption lblPNameCap;
		private CC_lblCaption cC_lblCaption2;
		public System.Windows.Forms.Button btnJogMinus;
		public System.Windows.Forms.Button btnJogPluse;
		public System.Windows.Forms.Button btnINCMinus;
		public System.Windows.Forms.Button btnINCPluse;
		public System.Windows.Forms.Button btnReturnORGN;
		public System.Windows.Forms.Button btnZeroPoint;
		public System.Windows.Forms.Button btnServoToggle;
		public System.Windows.Forms.Button btnCounterClear;
		public CC_TxtBox_Number txtInitSpeed;
		public CC_TxtBox_Number txtSpeed;
		public CC_TxtBox_Number txtSpeedTime;
		public CC_TxtBox_Number txtINCValue;
		public CC_CmbBox cmbSpeedConfMode;
		public CC_CmbBox cmbSpeedMode;
		public CC_TxtBox_Number txtLoc;
		public System.Windows.Forms.Button btnARMClear;
		public System.Windows.Forms.Button btnBrakeClear;
		public System.Windows.Forms.Button InchStopButton;
		private CC_lblCaption cC_lblCaption3;
		private CC_lblCaption cC_lblCaption6;
		private CC_lblCaption cC_lblCaption7;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.RadioButton radReturnORGNMinus;
		public System.Windows.Forms.RadioButton radReturnORGNPlus;
		public CC_lblMonitor lblPC;
		public CC_lblMonitor lblFC;
		public CC_lblMonitor lblState;
		public CC_lblMonitor lblDA;
		public CC_lblMonitor lblIMP;
		public CC_lblMonitor lblPOT;
		public CC_lblMonitor lblMOT;
		public CC_lblMonitor lblReturnORGNSensor;
		public CC_lblMonitor lblServoOnSig;
		public CC_lblMonitor lblARMClear;
		public CC_lblMonitor lblBrakeClear;
		public CC_lblMonitor lblPName;
		public System.Windows.Forms.Button btnDCounterClear;
		private CC_lblCaption cC_lblCaption8;
		public CC_lblMonitor lblDCounterClear;
        public CC_lblCaption cC_lblCaption5;
        public CC_lblCaption lblSpeed;
        public CC_lblCaption cC_lblCaption1;
        public CC_lblCaption cC_lblCaption4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
	}
}
