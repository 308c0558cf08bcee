/*
 * Drives a four-axis debug window in which each tab holds one UC_DBG_P panel, and turns button
 * presses on a panel into a CtrlCommandEventArgs carrying that panel's speed, acceleration,
 * inching and position inputs plus a command-type string. Init must run first: it stores the
 * board, labels each panel with its channel name, resets the combos and routes every panel button
 * to the inherited controlBt handlers, whose per-button content is supplied by the overrides here.
 * UpdateDisp writes incoming status records into the matching panel's labels. The READY/BUSY and
 * OFF/ON texts it writes are read back on click to choose between move and stop and to pick the
 * value for toggle commands. One args object, en, is reused for every click, so values left from
 * an earlier command remain until overwritten. SetAxisParam and SetDispUnit fill a panel's inputs
 * and unit captions by zero-based axis number.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_DBG_P4 : DW_DBG_Base
    {
        /// <summary>
        /// Mswrapper
        /// </summary>
        private static class Msg
        {
            /// <summary>処理ボタン'指定移動'</summary>
            public const string 指定移動 = "指定移動";
            /// <summary>処理ボタン'停止'</summary>
            public const string 停止 = "停止";            
            /// <summary>パラメータ'初速度'</summary>
            public const string 初速度 = "初速度";
            /// <summary>パラメータ'速度'</summary>
            public const string 速度 = "速度";
            /// <summary>加減速モード'直線'</summary>
            public const string 直線 = "直線";
            /// <summary>加減速モード'S字'</summary>
            public const string S字 = "S字";
            /// <summary>パラメータ'加減速モード'</summary>
            public const string 加減速モード = "加減速モード";
            /// <summary>加減速設定モード'時間'</summary>
            public const string 時間 = "時間";
            /// <summary>加減速設定モード'レート'</summary>
            public const string レート = "レート";
            /// <summary>パラメータ'加減速設定モード'</summary>
            public const string 加減速設定モード = "加減速設定モード";
            /// <summary>パラメータ'加減速時間'</summary>
            public const string 加減速時間 = "加減速時間";
            /// <summary>パラメータ'INCHI距離'</summary>
            public const string INCHI距離 = "INCHI距離";
            /// <summary>パラメータ'処理種別'</summary>
            public const string 処理種別 = "処理種別";
            /// <summary>パラメータ'サーボ出力'</summary>
            public const string サーボ出力 = "サーボ出力";
            /// <summary>パラメータ'指定位置移動指定値'</summary>
            public const string 指定位置移動指定値 = "指定位置移動指定値";
            /// <summary>パラメータ'偏差カウンタクリア'</summary>
            public const string 偏差カウンタクリア = "偏差カウンタクリア";
            /// <summary>致命的なエラー</summary>
            public const string 致命的なエラーです = "致命的なエラーです";
        }
        /// <summary>
        /// 表示中のトラブルシュートタグNo.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
		        // Converts the zero-based tab index into the 1-based panel suffix, so the first
		        // tab gives 1 and the mouse hooks look up "uc_DBG_P1".
		        return tcP4.SelectedIndex+1;
            }
        }
        /// <summary>送信用CtrlCommandEventArgs.</summary>
        CtrlCommandEventArgs en = new CtrlCommandEventArgs(9);

        /// <summary>
        /// Constructor
        /// </summary>
        public DW_DBG_P4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize on first time appeared
        /// </summary>
        /// <param name="board"></param>
        /// <param name="projectName"></param>
        /// <remarks></remarks>
        public override void Init(ExtensionBoard board, string projectName)
        {
            // with_1 is only an alias of this, so assigning m_board through it is the same as
            // assigning the field directly after base.Init has run.
            var with_1 = this;

            // Work of base class
            base.Init(board, projectName);

            // Initialize instance table
            with_1.m_board = board;

            // Channels are numbered 1 to 4, matching both the "chN Name" board properties and the
            // panel name suffixes.
            for(int i=1;i<=4;i++){
                // Reads the board properties "ch1Name" through "ch4Name" to get this channel's
                // display name.
                var chName = ((string)m_board.GetProperty("ch" + i + "Name"));

                // Only a non-empty name replaces the panel's lblPName caption; null or "" leaves
                // the designer text in place.
                if (chName != string.Empty && chName != null) {
                    // ControlCollection.Find matches names without regard to case, so "uc_DBG_P1"
                    // locates the designer control uC_DBG_P1; the first match's lblPName label is
                    // relabelled.
                    Control[] pCtrl = base.Controls.Find("uc_DBG_P"+i, true);
                    ((Control)pCtrl[0].Controls.Find("lblPName", true).GetValue(0)).Text = chName;
                }

                // The panel is looked up again outside the name check, so every channel gets its
                // defaults and handlers even when it has no name.
                Control[] con = base.Controls.Find("uc_DBG_P"+i, true);
                UC_DBG_P uc = (UC_DBG_P)con[0];
                // Selecting index 0 in both combos gives them a non-null SelectedItem, which
                // ControlCommandSetClick later reads.
                uc.cmbSpeedConfMode.SelectedIndex = 0;
                uc.cmbSpeedMode.SelectedIndex = 0;
                // All single-action buttons share one click handler; which button fired is
                // resolved later by comparing sender against the panel's button fields.
                uc.btnCounterClear.Click += new System.EventHandler(this.controlBt_Click);
                uc.btnReturnORGN.Click += new System.EventHandler(this.controlBt_Click);
                uc.btnServoToggle.Click += new System.EventHandler(this.controlBt_Click);
                uc.btnZeroPoint.Click += new System.EventHandler(this.controlBt_Click);
                uc.btnINCMinus.Click += new System.EventHandler(this.controlBt_Click);
                uc.btnINCPluse.Click += new System.EventHandler(this.controlBt_Click);
                uc.InchStopButton.Click += new System.EventHandler(this.controlBt_Click);
                uc.btnARMClear.Click += new System.EventHandler(this.controlBt_Click);
                uc.btnBrakeClear.Click += new System.EventHandler(this.controlBt_Click);
                uc.btnDCounterClear.Click += new System.EventHandler(this.controlBt_Click);
                // Jog buttons use press and release instead of Click, so holding the button sends
                // JOG and letting go sends STOP through the mouse hooks below.
                uc.btnJogMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.controlBt_MouseDown);
                uc.btnJogMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.controlBt_MouseUp);
                uc.btnJogPluse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.controlBt_MouseDown);
                uc.btnJogPluse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.controlBt_MouseUp);
            }
        }

        /// <summary>
        /// Update sensor data.
        /// </summary>
        protected override void UpdateDisp(string[] values)
        {
            // prepare data
            if (values.Length != (int)BUFF_ENTY.TOTAL_ALM)
            {
                // Other record type is ignored.
                return;
            }

            // get ucp
            Control[] arr = base.Controls.Find("uc_DBG_P" +  values[(int)BUFF_ENTY.CH_NO], true);
            // The CH_NO field of the record names the panel, e.g. "2" selects uC_DBG_P2.
            UC_DBG_P ucp = (UC_DBG_P)arr[0];
            // Counter values are shown exactly as received, without parsing.
            ucp.lblPC.Text = values[(int)BUFF_ENTY.POS_CNT];
            ucp.lblFC.Text = values[(int)BUFF_ENTY.FEED_CNT];
            // Each flag field is compared with "0" for the idle or off state; any other text, not
            // just "1", is shown as BUSY or ON.
            ucp.lblState.Text = (values[(int)BUFF_ENTY.STATUS] == "0" ? "READY" : "BUSY");
            ucp.lblDA.Text = (values[(int)BUFF_ENTY.DCNT_ALM] == "0" ? "OFF" : "ON");
            ucp.lblIMP.Text = (values[(int)BUFF_ENTY.IMP_ALM] == "0" ? "OFF" : "ON");
            ucp.lblPOT.Text = (values[(int)BUFF_ENTY.PN_ALM] == "0" ? "OFF" : "ON");
            ucp.lblMOT.Text = (values[(int)BUFF_ENTY.MN_ALM] == "0" ? "OFF" : "ON");
            ucp.lblReturnORGNSensor.Text = (values[(int)BUFF_ENTY.ORGN_SEN] == "0" ? "OFF" : "ON");
            ucp.lblServoOnSig.Text = (values[(int)BUFF_ENTY.S_ON_O] == "0" ? "OFF" : "ON");
            ucp.lblARMClear.Text = (values[(int)BUFF_ENTY.ARM_CLR_O] == "0" ? "OFF" : "ON");
            ucp.lblBrakeClear.Text = (values[(int)BUFF_ENTY.BRK_CLR_O] == "0" ? "OFF" : "ON");
            ucp.lblDCounterClear.Text = (values[(int)BUFF_ENTY.D_CLR_O] == "0" ? "OFF" : "ON");

            // The READY/BUSY text just written also drives the button layout, and
            // ControlCommandSetClick reads the same label, so the layout and the command choice
            // agree.
            if (ucp.lblState.Text == "READY")
            {
                // While ready, the inch buttons are offered, the stop button is hidden and the
                // zero-point button is captioned as a positioned move.
                ucp.btnINCPluse.Visible = true;
                ucp.btnINCMinus.Visible = true;
                ucp.InchStopButton.Visible = false;
                ucp.btnZeroPoint.Text = Msg.指定移動;
            }
            else
            {
                // While busy, the inch buttons hide, the stop button appears and the zero-point
                // button is captioned 停止, matching the STOP it sends on the next click.
                ucp.btnINCPluse.Visible = false;
                ucp.btnINCMinus.Visible = false;
                ucp.InchStopButton.Visible = true;
                ucp.btnZeroPoint.Text = Msg.停止;
            }
        }

        /// <summary>
        /// Walks up the parent chain from the clicked control until it reaches the enclosing
        /// UC_DBG_P, so buttons nested inside group boxes or other containers still resolve to
        /// their panel.
        /// </summary>
        private UC_DBG_P getUC_DBG_P(Control ctrl)
        {
            if(ctrl.Parent is UC_DBG_P){
                return (UC_DBG_P)ctrl.Parent;
            }
            else{
                return getUC_DBG_P(ctrl.Parent);
            }
        }

        /// <summary>
        /// ControlBt_Click部分実装
        /// </summary>
        /// <param name="sender">押下されたボタン</param>
        /// <returns>処理ステータス</returns>
        protected override CtrlCommandEventArgs ControlCommandSetClick(object sender)
        {
            // int1 and dbl1 are scratch outputs reused by every TryParse below; a failed parse
            // sets them to 0, so a speed box holding "abc" is sent as 0.
            int int1 = default(int);
            double dbl1 = default(double);

            // Board identity is written into the shared en before each command so the receiver
            // knows the target unit and board.
            en.BoardName = this.m_board.ToString();
            en.UnitID = this.m_board.UnitID;
            en.BoardID = this.m_board.BoardID;

            UC_DBG_P ucp = getUC_DBG_P((Control)sender);

            // The channel number comes from the last character of the panel's name, e.g.
            // "uC_DBG_P3" gives ChNo 3; if that character is not a digit, ChNo keeps its previous
            // value.
            if(int.TryParse(ucp.Name.Substring(ucp.Name.Length-1,1),out int1)){
                en.ChNo = int1;
            }

            // All panel inputs are copied into en on every click, whatever the button, so each
            // command carries the full current axis setup.
            try
            {
                double.TryParse(ucp.txtInitSpeed.Text, out dbl1);
                en.Values[(int)DI_BUFF.init_spd] = dbl1;
                en.ValueComments[(int)DI_BUFF.init_spd] = Msg.初速度;
                double.TryParse(ucp.txtSpeed.Text, out dbl1);
                en.Values[(int)DI_BUFF.spd] = dbl1;
                en.ValueComments[(int)DI_BUFF.spd] = Msg.速度;
                // Combo texts are compared with the Msg strings: 直線 gives mode 0 and S字 gives 1;
                // any other text leaves the previous value in place.
                if (ucp.cmbSpeedMode.SelectedItem.ToString() == Msg.直線)
                {
                    en.Values[(int)DI_BUFF.acc_mode] = 0;
                }
                else if (ucp.cmbSpeedMode.SelectedItem.ToString() == Msg.S字)
                {
                    en.Values[(int)DI_BUFF.acc_mode] = 1;
                }
                en.ValueComments[(int)DI_BUFF.acc_mode] = Msg.加減速モード;
                if (ucp.cmbSpeedConfMode.SelectedItem.ToString() == Msg.時間)
                {
                    en.Values[(int)DI_BUFF.acc_set_mode] = 0;
                }
                else if (ucp.cmbSpeedConfMode.SelectedItem.ToString() == Msg.レート)
                {
                    en.Values[(int)DI_BUFF.acc_set_mode] = 1;
                }
                en.ValueComments[(int)DI_BUFF.acc_set_mode] = Msg.加減速設定モード;
                // The acceleration time is parsed as an integer, unlike the other numeric inputs,
                // so "1.5" fails and is sent as 0.
                int.TryParse(ucp.txtSpeedTime.Text, out int1);
                en.Values[(int)DI_BUFF.acc_tim] = int1;
                en.ValueComments[(int)DI_BUFF.acc_tim] = Msg.加減速時間;
                double.TryParse(ucp.txtINCValue.Text, out dbl1);
                en.Values[(int)DI_BUFF.inchi] = dbl1;
                en.ValueComments[(int)DI_BUFF.inchi] = Msg.INCHI距離;
                double.TryParse(ucp.txtLoc.Text, out dbl1);
                // cmd_type starts as "NOP" and is replaced by the button branch below.
                en.Values[(int)DI_BUFF.cmd_type] = "NOP";
                en.ValueComments[(int)DI_BUFF.cmd_type] = Msg.処理種別;
                // Origin-return direction is 1 for plus and 0 for minus; with neither radio
                // checked the prior value stays.
                if (ucp.radReturnORGNPlus.Checked)
                {
                    en.Values[(int)DI_BUFF.org_dir] = 1d;
                }
                else if (ucp.radReturnORGNMinus.Checked)
                {
                    en.Values[(int)DI_BUFF.org_dir] = 0d;
                }
            }
            catch
            {
                // Any exception while reading inputs, such as from a combo with nothing selected,
                // marks the shared en as Error but returns a new args object built from
                // ERROR_INPUT instead of en.
                en.Values[(int)DI_BUFF.cmd_type] = "Error";
                return new CtrlCommandEventArgs((int)ERROR_CODE.ERROR_INPUT);
            }

            // コントロール（ボタン）ごとの値、フラグ等の設定
            if (sender == ucp.btnCounterClear)
            {
                // Each branch sets only the command type and the few values that differ per
                // button; everything else was filled above.
                en.Values[(int)DI_BUFF.cmd_type] = "CounterClear";
            }
            else if (sender == ucp.btnINCMinus)
            {
                // The READY/BUSY label decides the action: when ready the minus-inch button
                // inches, otherwise it stops the axis.
                if (ucp.lblState.Text == "READY")
                {
                    en.Values[(int)DI_BUFF.cmd_type] = "INCHI";
                    // Minus inching is sent as a negated distance, e.g. an entry of 2.5 goes out
                    // as -2.5.
                    en.Values[(int)DI_BUFF.inchi] = (double)en.Values[(int)DI_BUFF.inchi] * -1d;
                }
                else
                {
                    en.Values[(int)DI_BUFF.cmd_type] = "STOP";
                }
            }
            else if (sender == ucp.btnINCPluse)
            {
                if (ucp.lblState.Text == "READY")
                {
                    en.Values[(int)DI_BUFF.cmd_type] = "INCHI";
                }
                else
                {
                    en.Values[(int)DI_BUFF.cmd_type] = "STOP";
                }
            }
            else if (sender == ucp.InchStopButton)
            {
                // The stop button always sends STOP regardless of state; UpdateDisp shows it only
                // while busy.
                en.Values[(int)DI_BUFF.cmd_type] = "STOP";
            }
            else if (sender == ucp.btnJogMinus)
            {
                // For jog the inchi slot carries only the direction, -1 or 1, not a distance.
                en.Values[(int)DI_BUFF.cmd_type] = "JOG";
                en.Values[(int)DI_BUFF.inchi] = -1d;
            }
            else if (sender == ucp.btnJogPluse)
            {
                en.Values[(int)DI_BUFF.cmd_type] = "JOG";
                en.Values[(int)DI_BUFF.inchi] = 1d;
            }
            else if (sender == ucp.btnReturnORGN)
            {
                en.Values[(int)DI_BUFF.cmd_type] = "ReturnORGN";
            }
            else if (sender == ucp.btnARMClear)
            {
                en.Values[(int)DI_BUFF.cmd_type] = "AlarmClear";
                // The alarm-clear output is toggled: if the panel shows OFF, 1 is sent to switch
                // it on; any other display sends 0.
                en.Values[(int)DI_BUFF.temp] = (ucp.lblARMClear.Text == "OFF" ? 1 : 0);
            }
            else if (sender == ucp.btnBrakeClear)
            {
                en.Values[(int)DI_BUFF.cmd_type] = "BrakeClear";
                en.Values[(int)DI_BUFF.temp] = (ucp.lblBrakeClear.Text == "OFF" ? 1 : 0);
            }
            else if (sender == ucp.btnServoToggle)
            {
                en.Values[(int)DI_BUFF.cmd_type] = "ServoToggle";
                // Servo output follows the same toggle rule, based on the last displayed servo-on
                // signal.
                en.Values[(int)DI_BUFF.temp] = (ucp.lblServoOnSig.Text == "OFF" ? 1 : 0);
                en.ValueComments[(int)DI_BUFF.temp] = Msg.サーボ出力;
            }
            else if (sender == ucp.btnZeroPoint)
            {
                // The zero-point button acts as both absolute move and stop, matching the caption
                // UpdateDisp gives it.
                if (ucp.lblState.Text == "READY")
                {
                    en.Values[(int)DI_BUFF.cmd_type] = "ABS";
                    // In ABS mode the inchi slot carries the target position from txtLoc,
                    // overwriting the inching distance copied above, and its comment changes to
                    // match.
                    double.TryParse(ucp.txtLoc.Text, out dbl1);
                    en.Values[(int)DI_BUFF.inchi] = dbl1;
                    en.ValueComments[(int)DI_BUFF.inchi] = Msg.指定位置移動指定値;
                }
                else
                {
                    en.Values[(int)DI_BUFF.cmd_type] = "STOP";
                }
            }
            else if (sender == ucp.btnDCounterClear)
            {
                // Deviation-counter clear uses the same OFF-gives-1 toggle as the other clear
                // outputs and gives the command slot its own comment.
                en.Values[(int)DI_BUFF.cmd_type] = "DCounterClear";
                en.ValueComments[(int)DI_BUFF.cmd_type] = Msg.偏差カウンタクリア;
                en.Values[(int)DI_BUFF.temp] = (ucp.lblDCounterClear.Text == "OFF" ? 1 : 0);
            }
            else
            {
                //ここに来たら激しくやばい.....
                throw new System.Exception(Msg.致命的なエラーです);
            }

            // The same en instance is returned on every successful click, so the caller receives
            // the object this window keeps changing.
            return en;
        }

        #region おまけ
        /// <summary>
        /// マウスクリック（押下）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        protected override void ControlCommandSetMouseDown(object sender, ref CtrlCommandEventArgs args)
        {
            // Mouse hooks find the panel from the visible tab, not from the sender's parents, and
            // edit the args passed in by reference rather than en.
            Control[] arr = base.Controls.Find("uc_DBG_P"+SelectedIndex, true);
            UC_DBG_P ucp = (UC_DBG_P)arr[0];
            if (sender == ucp.btnJogMinus)
            {
                // Press sets JOG and release sets STOP, so the axis moves only while a jog button
                // is held.
                args.Values[(int)DI_BUFF.cmd_type] = "JOG";
            }
            else if (sender == ucp.btnJogPluse)
            {
                args.Values[(int)DI_BUFF.cmd_type] = "JOG";
            }
        }
        /// <summary>
        /// マウスアップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        protected override void ControlCommandSetMouseUp(object sender, ref CtrlCommandEventArgs args)
        {
            // Release handling mirrors the press: it uses the visible tab's panel and writes STOP
            // into the passed args.
            Control[] arr = base.Controls.Find("uc_DBG_P" + SelectedIndex, true);
            UC_DBG_P ucp = (UC_DBG_P)arr[0];
            if (sender == ucp.btnJogMinus)
            {
                args.Values[(int)DI_BUFF.cmd_type] = "STOP";
            }
            else if (sender == ucp.btnJogPluse)
            {
                args.Values[(int)DI_BUFF.cmd_type] = "STOP";
            }
        }
        /// <summary>
        /// パラメータ反映
        /// </summary>
        public void SetAxisParam(int axisNo, string initSpd, string speed, string accelMode, string accelSetMode, string accelTime, string inchAmount,string pos, int orgDir)
        {
            // axisNo is zero-based: 0 to 3 fill panels 1 to 4, and any other number changes
            // nothing.
            switch (axisNo)
            {
                case 0:
                    uC_DBG_P1.txtInitSpeed.Text = initSpd;
                    uC_DBG_P1.txtSpeed.Text = speed;
                    uC_DBG_P1.cmbSpeedMode.Text = accelMode;
                    uC_DBG_P1.cmbSpeedConfMode.Text = accelSetMode;
                    uC_DBG_P1.txtSpeedTime.Text = accelTime;
                    uC_DBG_P1.txtINCValue.Text = inchAmount;
                    uC_DBG_P1.txtLoc.Text = pos;
                    // orgDir 1 selects the plus direction; every other value, including 0 and
                    // negatives, selects minus.
                    if (orgDir == 1)
                    {
                        uC_DBG_P1.radReturnORGNPlus.Checked = true;
                        uC_DBG_P1.radReturnORGNMinus.Checked = false;
                    }
                    else
                    {
                        uC_DBG_P1.radReturnORGNPlus.Checked = false;
                        uC_DBG_P1.radReturnORGNMinus.Checked = true;
                    }
                    break;
                case 1:
                    uC_DBG_P2.txtInitSpeed.Text = initSpd;
                    uC_DBG_P2.txtSpeed.Text = speed;
                    uC_DBG_P2.cmbSpeedMode.Text = accelMode;
                    uC_DBG_P2.cmbSpeedConfMode.Text = accelSetMode;
                    uC_DBG_P2.txtSpeedTime.Text = accelTime;
                    uC_DBG_P2.txtINCValue.Text = inchAmount;
                    uC_DBG_P2.txtLoc.Text = pos;
                    if (orgDir == 1)
                    {
                        uC_DBG_P2.radReturnORGNPlus.Checked = true;
                        uC_DBG_P2.radReturnORGNMinus.Checked = false;
                    }
                    else
                    {
                        uC_DBG_P2.radReturnORGNPlus.Checked = false;
                        uC_DBG_P2.radReturnORGNMinus.Checked = true;
                    }
                    break;
                case 2:
                    uC_DBG_P3.txtInitSpeed.Text = initSpd;
                    uC_DBG_P3.txtSpeed.Text = speed;
                    uC_DBG_P3.cmbSpeedMode.Text = accelMode;
                    uC_DBG_P3.cmbSpeedConfMode.Text = accelSetMode;
                    uC_DBG_P3.txtSpeedTime.Text = accelTime;
                    uC_DBG_P3.txtINCValue.Text = inchAmount;
                    uC_DBG_P3.txtLoc.Text = pos;
                    if (orgDir == 1)
                    {
                        uC_DBG_P3.radReturnORGNPlus.Checked = true;
                        uC_DBG_P3.radReturnORGNMinus.Checked = false;
                    }
                    else
                    {
                        uC_DBG_P3.radReturnORGNPlus.Checked = false;
                        uC_DBG_P3.radReturnORGNMinus.Checked = true;
                    }
                    break;
                case 3:
                    uC_DBG_P4.txtInitSpeed.Text = initSpd;
                    uC_DBG_P4.txtSpeed.Text = speed;
                    uC_DBG_P4.cmbSpeedMode.Text = accelMode;
                    uC_DBG_P4.cmbSpeedConfMode.Text = accelSetMode;
                    uC_DBG_P4.txtSpeedTime.Text = accelTime;
                    uC_DBG_P4.txtINCValue.Text = inchAmount;
                    uC_DBG_P4.txtLoc.Text = pos;
                    if (orgDir == 1)
                    {
                        uC_DBG_P4.radReturnORGNPlus.Checked = true;
                        uC_DBG_P4.radReturnORGNMinus.Checked = false;
                    }
                    else
                    {
                        uC_DBG_P4.radReturnORGNPlus.Checked = false;
                        uC_DBG_P4.radReturnORGNMinus.Checked = true;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 単位文言切替
        /// </summary>
        public void SetDispUnit(int axisNo, string dispUnit)
        {
            // Uses the same zero-based axis mapping as SetAxisParam.
            switch (axisNo)
            {
                case 0:
                    // Only the literal "[mm/sec]" and "[mm]" are replaced, e.g. unit "deg" turns
                    // "[mm/sec]" into "[deg/sec]"; once replaced, a later call finds no mm text to
                    // change in these captions.
                    this.uC_DBG_P1.cC_lblCaption1.Text = 
                        this.uC_DBG_P1.cC_lblCaption1.Text.Replace("[mm/sec]", "[" + dispUnit + "/sec]");
                    this.uC_DBG_P1.lblSpeed.Text = 
                        this.uC_DBG_P1.lblSpeed.Text.Replace("[mm/sec]", "[" + dispUnit + "/sec]");
                    this.uC_DBG_P1.cC_lblCaption5.Text = 
                        this.uC_DBG_P1.cC_lblCaption5.Text.Replace("[mm]","["+dispUnit+"]");
                    this.uC_DBG_P1.cC_lblCaption4.Text =
                        this.uC_DBG_P1.cC_lblCaption4.Text.Replace("[mm]", "[" + dispUnit + "]");
                    break;
                case 1:
                    this.uC_DBG_P2.cC_lblCaption1.Text =
                        this.uC_DBG_P2.cC_lblCaption1.Text.Replace("[mm/sec]", "[" + dispUnit + "/sec]");
                    this.uC_DBG_P2.lblSpeed.Text =
                        this.uC_DBG_P2.lblSpeed.Text.Replace("[mm/sec]", "[" + dispUnit + "/sec]");
                    this.uC_DBG_P2.cC_lblCaption5.Text =
                        this.uC_DBG_P2.cC_lblCaption5.Text.Replace("[mm]", "[" + dispUnit + "]");
                    this.uC_DBG_P2.cC_lblCaption4.Text =
                        this.uC_DBG_P2.cC_lblCaption4.Text.Replace("[mm]", "[" + dispUnit + "]");
                    break;
                case 2:
                    this.uC_DBG_P3.cC_lblCaption1.Text =
                        this.uC_DBG_P3.cC_lblCaption1.Text.Replace("[mm/sec]", "[" + dispUnit + "/sec]");
                    this.uC_DBG_P3.lblSpeed.Text =
                        this.uC_DBG_P3.lblSpeed.Text.Replace("[mm/sec]", "[" + dispUnit + "/sec]");
                    this.uC_DBG_P3.cC_lblCaption5.Text =
                        this.uC_DBG_P3.cC_lblCaption5.Text.Replace("[mm]", "[" + dispUnit + "]");
                    this.uC_DBG_P3.cC_lblCaption4.Text =
                        this.uC_DBG_P3.cC_lblCaption4.Text.Replace("[mm]", "[" + dispUnit + "]");
                    break;
                case 3:
                    this.uC_DBG_P4.cC_lblCaption1.Text =
                        this.uC_DBG_P4.cC_lblCaption1.Text.Replace("[mm/sec]", "[" + dispUnit + "/sec]");
                    this.uC_DBG_P4.lblSpeed.Text =
                        this.uC_DBG_P4.lblSpeed.Text.Replace("[mm/sec]", "[" + dispUnit + "/sec]");
                    this.uC_DBG_P4.cC_lblCaption5.Text =
                        this.uC_DBG_P4.cC_lblCaption5.Text.Replace("[mm]", "[" + dispUnit + "]");
                    this.uC_DBG_P4.cC_lblCaption4.Text =
                        this.uC_DBG_P4.cC_lblCaption4.Text.Replace("[mm]", "[" + dispUnit + "]");
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
