using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public class DW_DBG_P1 : NX2K_Project_Navigator.UI.DW_DBG_Base
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public UC_DBG_P uC_DBG_P1;
        public DW_DBG_P1()
            : base()
        {
            InitializeComponent();
        }

        public override void Init(NX2K_Project_Navigator.BoardInformation.ExtensionBoard board, string projectName)
        {
            base.Init(board, projectName);

            m_board = board;

            this.uC_DBG_P1.lblPName.Text = (string)board.GetProperty("ch1Name");

            this.uC_DBG_P1.cmbSpeedConfMode.SelectedIndex = 0;  //指定なし
            this.uC_DBG_P1.cmbSpeedMode.SelectedIndex = 0;      //直線

            //コントロールボタンイベント登録
            this.uC_DBG_P1.btnCounterClear.Click += new System.EventHandler(controlBt_Click);
            this.uC_DBG_P1.btnReturnORGN.Click += new System.EventHandler(controlBt_Click);
            this.uC_DBG_P1.btnServoToggle.Click += new System.EventHandler(controlBt_Click);
            this.uC_DBG_P1.btnZeroPoint.Click += new System.EventHandler(controlBt_Click);
            this.uC_DBG_P1.btnINCMinus.Click += new System.EventHandler(controlBt_Click);
            this.uC_DBG_P1.btnINCPluse.Click += new System.EventHandler(controlBt_Click);
            this.uC_DBG_P1.InchStopButton.Click += new System.EventHandler(controlBt_Click);
            this.uC_DBG_P1.btnARMClear.Click += new System.EventHandler(controlBt_Click);
            this.uC_DBG_P1.btnBrakeClear.Click += new System.EventHandler(controlBt_Click);
            this.uC_DBG_P1.btnDCounterClear.Click += new System.EventHandler(controlBt_Click);

            this.uC_DBG_P1.btnJogMinus.MouseUp += new MouseEventHandler(controlBt_MouseUp);
            this.uC_DBG_P1.btnJogPluse.MouseUp += new MouseEventHandler(controlBt_MouseUp);
            this.uC_DBG_P1.btnJogMinus.MouseDown += new MouseEventHandler(controlBt_MouseDown);
            this.uC_DBG_P1.btnJogPluse.MouseDown += new MouseEventHandler(controlBt_MouseDown);
        }

        protected override void UpdateDisp(string[] values)
        {
            if (values.Length != 13)
            {
                return;
            }

            this.uC_DBG_P1.lblPC.Text = values[0];
            this.uC_DBG_P1.lblFC.Text = values[1];
            this.uC_DBG_P1.lblState.Text = ("0" == values[2]) ? "READY" : "BUSY";
            this.uC_DBG_P1.lblDA.Text = ("0" == values[4]) ? "OFF" : "ON";
            this.uC_DBG_P1.lblIMP.Text = ("0" == values[5]) ? "OFF" : "ON";
            this.uC_DBG_P1.lblPOT.Text = ("0" == values[6]) ? "OFF" : "ON";
            this.uC_DBG_P1.lblMOT.Text = ("0" == values[7]) ? "OFF" : "ON";
            this.uC_DBG_P1.lblReturnORGNSensor.Text = ("0" == values[8]) ? "OFF" : "ON";
            this.uC_DBG_P1.lblServoOnSig.Text = ("0" == values[9]) ? "OFF" : "ON";
            this.uC_DBG_P1.lblARMClear.Text = ("0" == values[10]) ? "OFF" : "ON";
            this.uC_DBG_P1.lblBrakeClear.Text = ("0" == values[11]) ? "OFF" : "ON";
            this.uC_DBG_P1.lblDCounterClear.Text = ("0" == values[12]) ? "OFF" : "ON";

            if ("READY" == this.uC_DBG_P1.lblState.Text)
            {
                //始動中ではない
                this.uC_DBG_P1.btnINCPluse.Visible = true;
                this.uC_DBG_P1.btnINCMinus.Visible = true;
                this.uC_DBG_P1.InchStopButton.Visible = false;
                this.uC_DBG_P1.btnZeroPoint.Text = Msg.指定移動;
            }
            else
            {
                //始動中
                this.uC_DBG_P1.btnINCPluse.Visible = false;
                this.uC_DBG_P1.btnINCMinus.Visible = false;
                this.uC_DBG_P1.InchStopButton.Visible = true;
                this.uC_DBG_P1.btnZeroPoint.Text = Msg.停止;
            }
        }

        protected override CtrlCommandEventArgs ControlCommandSetClick(object sender)
        {
            CtrlCommandEventArgs args;
            double dbVal = 0;
            int iVal = 0;
            args = new CtrlCommandEventArgs(FlowTaskExecuteLib.EX_Kind.AXIS);

            //初期化
            args.BoardName = m_board.ToString();
            args.UnitID = m_board.UnitID;
            args.BoardID = m_board.BoardID;
            args.ChNo = 1;
            var uC = this.uC_DBG_P1;
            try{
                double.TryParse(uC.txtInitSpeed.Text, out dbVal);
                args.Values[1] = dbVal;
                args.ValueComments[1] = Msg.初速度;
                double.TryParse(uC.txtSpeed.Text, out dbVal);
                args.Values[2] = dbVal;
                args.ValueComments[2] = Msg.速度;
                if (Msg.直線 == uC.cmbSpeedMode.SelectedItem.ToString())
                {
                    args.Values[3] = 0;
                }
                else if (Msg.S字 == uC.cmbSpeedMode.SelectedItem.ToString())
                {
                    args.Values[3] = 1;
                }
                args.ValueComments[3] = Msg.加減速モード;
                if (Msg.時間 == uC.cmbSpeedConfMode.SelectedItem.ToString())
                {
                    args.Values[4] = 0;
                }
                else if (Msg.レート == uC.cmbSpeedConfMode.SelectedItem.ToString())
                {
                    args.Values[4] = 1;
                }
                args.ValueComments[4] = Msg.加減速設定モード;
                int.TryParse(uC.txtSpeedTime.Text, out iVal);
                args.Values[5] = iVal;
                args.ValueComments[5] = Msg.加減速時間;
                double.TryParse(uC.txtINCValue.Text, out dbVal);
                args.Values[6] = dbVal;
                args.ValueComments[6] = Msg.INCHI距離;
                double.TryParse(uC.txtLoc.Text, out dbVal);
                args.Values[0] = "NOP";
                args.ValueComments[0] = Msg.処理種別;

                if(uC.radReturnORGNPlus.Checked){
                    args.Values[8] = 1.0;
                }
                else if (uC.radReturnORGNMinus.Checked)
                {
                    args.Values[8] = 0.0;
                }
            }
            catch{
                args.Values[0] = "Error";
                return new CtrlCommandEventArgs(FlowTaskExecuteLib.EX_Kind.END);
            }

            if (sender == uC.btnCounterClear)
            {
                args.Values[0] = "CounterClear";
            }
            else if (sender == uC.btnINCMinus)
            {
                if ("READY" == uC.lblState.Text)
                {
                    args.Values[0] = "INCHI";
                    args.Values[6] = (double)args.Values[6] * -1.0;
                }
                else
                {
                    args.Values[0] = "STOP";
                }
            }
            else if (sender == uC.btnINCPluse)
            {
                if ("READY" == uC.lblState.Text)
                {
                    args.Values[0] = "INCHI";
                    //そのまま
                }
                else
                {
                    args.Values[0] = "STOP";
                }
            }
            else if (sender == uC.InchStopButton)
            {
                args.Values[0] = "STOP";
            }
            else if (sender == uC.btnJogMinus)
            {
                args.Values[0] = "JOG";
                args.Values[6] = -1.0;
            }
            else if (sender == uC.btnJogPluse)
            {
                args.Values[0] = "JOG";
                args.Values[6] = 1.0;
            }
            else if (sender == uC.btnReturnORGN)
            {
                args.Values[0] = "ReturnORGN";
            }
            else if (sender == uC.btnARMClear)
            {
                args.Values[0] = "AlarmClear";                
                args.Values[7] = uC.lblARMClear.Text == "OFF" ? 1 : 0;
                
            }
            else if (sender == uC.btnBrakeClear)
            {
                args.Values[0] = "BrakeClear";
                args.Values[7] = uC.lblBrakeClear.Text == "OFF" ? 1 : 0;
            }
            else if (sender == uC.btnServoToggle)
            {
                args.Values[0] = "ServoToggle";
                args.Values[7] = uC.lblServoOnSig.Text == "OFF" ? 1 : 0;
                args.ValueComments[7] = Msg.サーボ出力;
            }
            else if (sender == uC.btnZeroPoint)
            {
                if ("READY" == uC.lblState.Text)
                {
                    args.Values[0] = "ABS";
                    double.TryParse(uC.txtLoc.Text, out dbVal);
                    args.Values[6] = dbVal;
                    args.ValueComments[6] = Msg.指定位置移動指定値;
                }
                else
                {
                    args.Values[0] = "STOP";
                }
            }
            else if (sender == uC.btnDCounterClear)
            {
                args.Values[0] = "DCounterClear";
                args.ValueComments[0] = Msg.偏差カウンタクリア;
                args.Values[7] = uC.lblDCounterClear.Text == "OFF" ? 1: 0;
            }
            else{
                throw new System.Exception(Msg.致命的なエラーです);
            }

            return args;
        }

        protected override void ControlCommandSetMouseDown(object sender, ref CtrlCommandEventArgs args)
        {
            var uC = this.uC_DBG_P1;

            if (sender == uC.btnJogMinus)
            {
                args.Values[0] = "JOG";
                return;
            }
            else if (sender == uC.btnJogPluse)
            {
                args.Values[0] = "JOG";
                return;
            }
        }

        protected override void ControlCommandSetMouseUp(object sender, ref CtrlCommandEventArgs args)
        {
            var uC = this.uC_DBG_P1;

            if (sender == uC.btnJogMinus)
            {
                args.Values[0] = "STOP";
                return;
            }
            else if (sender == uC.btnJogPluse)
            {
                args.Values[0] = "STOP";
                return;
            }
        }

        public void SetAxisParam(string initSpd, string speed, string accelMode, string accelSetMode,
                                    string accelTime, string inchAmount, string pos, int orgDir)
        {
            this.uC_DBG_P1.txtInitSpeed.Text = initSpd;
            this.uC_DBG_P1.txtSpeed.Text = speed;
            this.uC_DBG_P1.cmbSpeedMode.Text = accelMode;
            this.uC_DBG_P1.cmbSpeedConfMode.Text = accelSetMode;
            this.uC_DBG_P1.txtSpeedTime.Text = accelTime;
            this.uC_DBG_P1.txtINCValue.Text = inchAmount;
            this.uC_DBG_P1.txtLoc.Text = pos;

            if (orgDir == 1) //PLUS方向
            {
                this.uC_DBG_P1.radReturnORGNPlus.Checked = true;
                this.uC_DBG_P1.radReturnORGNMinus.Checked = false;
            }
            else  //MINUS方向
            {
                this.uC_DBG_P1.radReturnORGNPlus.Checked = false;
                this.uC_DBG_P1.radReturnORGNMinus.Checked = true;
            }
        }

        public void SetDispUnit(string dispUnit)
        {
            this.uC_DBG_P1.cC_lblCaption1.Text = this.uC_DBG_P1.cC_lblCaption1.Text.Replace("[mm/sec]", "[" + dispUnit + "/sec]");
            this.uC_DBG_P1.lblSpeed.Text = this.uC_DBG_P1.lblSpeed.Text.Replace("[mm/sec]", "[" + dispUnit + "/sec]");
           this.uC_DBG_P1.cC_lblCaption5.Text = this.uC_DBG_P1.cC_lblCaption5.Text.Replace("[mm]", "[" + dispUnit + "]");
            this.uC_DBG_P1.cC_lblCaption4.Text = this.uC_DBG_P1.cC_lblCaption4.Text.Replace("[mm]", "[" + dispUnit + "]");
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.uC_DBG_P1 = new NX2K_Project_Navigator.UI.UC_DBG_P();
            this.SuspendLayout();
            // uC_DBG_CntrlBtns1
            this.uC_DBG_CntrlBtns1.Location = new System.Drawing.Point(573, 496);
            this.uC_DBG_CntrlBtns1.Size = new System.Drawing.Size(85, 36);
            this.uC_DBG_CntrlBtns1.TabIndex = 2;
            // uC_DBG_P1
            this.uC_DBG_P1.Location = new System.Drawing.Point(23, 38);
            this.uC_DBG_P1.Margin = new System.Windows.Forms.Padding(1);
            this.uC_DBG_P1.Name = "uC_DBG_P1";
            this.uC_DBG_P1.Size = new System.Drawing.Size(729, 454);
            this.uC_DBG_P1.TabIndex = 1;
            // DW_DBG_P1
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(781, 544);
            this.Controls.Add(this.uC_DBG_P1);
            this.Name = "DW_DBG_P1";
            this.Text = "DW_DBG_P1";
            this.Controls.SetChildIndex(this.uC_DBG_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.uC_DBG_P1, 0);
            this.ResumeLayout(false);
        }

        /// <summary>文言テンプレート</summary>
        static class Msg
        {
            public const string 指定移動 = "指定移動";
            public const string 停止 = "停止";

            public const string 初速度 = "初速度";
            public const string 速度 = "速度";
            public const string 直線 = "直線";
            public const string S字 = "S字";
            public const string 加減速モード = "加減速モード";
            public const string 時間 = "時間";
            public const string レート = "レート";
            public const string 加減速設定モード = "加減速設定モード";
            public const string 加減速時間 = "加減速時間";
            public const string INCHI距離 = "INCHI距離";
            public const string 処理種別 = "処理種別";
            public const string サーボ出力 = "サーボ出力";
            public const string 指定位置移動指定値 = "指定位置移動指定値";
            public const string 偏差カウンタクリア = "偏差カウンタクリア";
            public const string 致命的なエラーです = "致命的なエラーです";
    }

        #endregion
    }
}
