/*
 * Binds the channel 1 settings of a P1 board to the uC_P1 page and back. setBoardConf copies keyed
 * properties from a board into the controls: string values fill text boxes, bool values pick one
 * radio button of a pair, and mode strings pass through GetDispString helpers into the combo
 * boxes. saveBoardConf writes the other way into m_board, recomputing the minimum speed from
 * resolution and maximum speed through PCL_RegCalc on the way. The wizard button hands
 * FrmAxisWizard a clone, so m_board is replaced only when the wizard returns OK.
 */
using System;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_Board_P1 : DW_Board_Base
    {
        //「ch1***」表記の文字列
        private static class Msg{
        /// <summary>
        /// Each constant's value equals its name. The same constant is used both to read and to
        /// write a setting, so loading and saving share one key for it.
        /// </summary>
        public const string ch1出力分解能 = "ch1出力分解能";
        public const string ch1入力分解能 = "ch1入力分解能";
        public const string ch1最小速度 = "ch1最小速度";
        public const string ch1最大速度 = "ch1最大速度";
        public const string ch1出力パルスモード = "ch1出力パルスモード";
        public const string ch1偏差クリア出力信号論理 = "ch1偏差クリア出力信号論理";
        public const string ch1サーボON出力信号論理 = "ch1サーボON出力信号論理";
        public const string ch1ALMクリア出力信号論理 = "ch1ALMクリア出力信号論理";
        public const string ch1ALM入力信号論理 = "ch1ALM入力信号論理";
        public const string ch1INP入力信号論理 = "ch1INP入力信号論理";
        public const string ch1INP入力使用未使用 = "ch1INP入力使用未使用";
        public const string ch1ブレーキ解除出力信号論理 = "ch1ブレーキ解除出力信号論理";
        public const string ch1ORG入力信号論理 = "ch1ORG入力信号論理";
        public const string ch1原点復帰方法 = "ch1原点復帰方法";
        public const string ch1原点復帰方向 = "ch1原点復帰方向";
        public const string ch1原点復帰速度 = "ch1原点復帰速度";
        public const string ch1原点復帰加速時間 = "ch1原点復帰加速時間";
        public const string ch1原点復帰減速時間 = "ch1原点復帰減速時間";
        public const string ch1Z相入力信号論理 = "ch1Z相入力信号論理";
        public const string ch1FB入力モード設定 = "ch1FB入力モード設定";
        public const string ch1FBカウント方向 = "ch1FBカウント方向";
        public const string ch1EL入力信号論理 = "ch1EL入力信号論理";
        public const string ch1EL停止モード = "ch1EL停止モード";
        }

        //コンストラクタ
        public DW_Board_P1(P1Board board)
        {
            // Only builds the designer controls. Values are loaded later by setBoardConf from
            // m_board.
            InitializeComponent();
        }

        /// <summary>
        /// 画面上のコントロールに現在のボード情報を
        /// セットする
        /// </summary>
        protected override void setBoardConf()
        {
            // Every read casts the boxed property straight to string or bool, so each key must
            // hold exactly that type. A bool key holding null or another type throws on unboxing,
            // while a null string just leaves the text box empty.
            uC_P1.txtName.Text = (string)m_board.GetProperty("ch1Name");
            uC_P1.txtComment.Text = (string)m_board.GetProperty("ch1Comment");
            uC_P1.txtOutResolution.Text = (string)m_board.GetProperty(Msg.ch1出力分解能);
            uC_P1.txtInResolution.Text = (string)m_board.GetProperty(Msg.ch1入力分解能);
            // ch1DispUnit is shown unchanged in the resolution scale box. It is not derived from
            // the resolution values.
            uC_P1.txtOutResolutionScale.Text = (string)m_board.GetProperty("ch1DispUnit");
            uC_P1.txtMinSpeed.Text = (string)m_board.GetProperty(Msg.ch1最小速度);
            uC_P1.txtMaxSpeed.Text = (string)m_board.GetProperty(Msg.ch1最大速度);
            // The stored mode passes through GetDispString_OutPulseMode, which returns the eight
            // listed pattern names unchanged. Any other stored text sets the combo box text to an
            // empty string.
            uC_P1.cmbOutPulseMode.Text = GetDispString_OutPulseMode((string)m_board.GetProperty(Msg.ch1出力パルスモード));

            //偏差クリア出力信号論理
            if ((bool)m_board.GetProperty(Msg.ch1偏差クリア出力信号論理) == true)
            {
                // True checks the value_true button of the pair and false checks value_false. Only
                // one button is set in each branch, and the same shape repeats for each logic
                // setting below.
                uC_P1.radERCLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radERCLogic.value_false.Checked = true;
            }

            //サーボON出力信号論理
            if ((bool)m_board.GetProperty(Msg.ch1サーボON出力信号論理) == true)
            {
                uC_P1.radServoLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radServoLogic.value_false.Checked = true;
            }

            //ALMクリア出力信号論理
            if ((bool)m_board.GetProperty(Msg.ch1ALMクリア出力信号論理) == true)
            {
                uC_P1.radALMClearLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radALMClearLogic.value_false.Checked = true;
            }

            //ALM入力信号論理
            if ((bool)m_board.GetProperty(Msg.ch1ALM入力信号論理) == true)
            {
                uC_P1.radALMInputLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radALMInputLogic.value_false.Checked = true;
            }

            //INP入力信号論理
            if ((bool)m_board.GetProperty(Msg.ch1INP入力信号論理) == true)
            {
                uC_P1.radInpositionLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radInpositionLogic.value_false.Checked = true;
            }

            //INP入力使用未使用
            if ((bool)m_board.GetProperty(Msg.ch1INP入力使用未使用) == true)
            {
                // This pair uses value_use and value_unused instead of value_true and value_false,
                // so true marks the INP input as used.
                uC_P1.radioInpositionUse.value_use.Checked = true;
            }
            else
            {
                uC_P1.radioInpositionUse.value_unused.Checked = true;
            }

            //ブレーキ解除出力信号論理
            if ((bool)m_board.GetProperty(Msg.ch1ブレーキ解除出力信号論理) == true)
            {
                uC_P1.radBrakeLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radBrakeLogic.value_false.Checked = true;
            }

            //ORG入力信号論理
            if ((bool)m_board.GetProperty(Msg.ch1ORG入力信号論理) == true)
            {
                uC_P1.radReturnORGInputLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radReturnORGInputLogic.value_false.Checked = true;
            }

            //原点復帰方法
            uC_P1.cmbReturnORGNPtrn.Text = GetDispString_ReturnORGNPtrn((string)m_board.GetProperty(Msg.ch1原点復帰方法));

            // Direction, Z-phase edge, count direction and stop mode use separate radio buttons on
            // uC_P1 rather than a value_true/value_false pair. For these, true picks Plus,
            // PositiveEdge, Plus and StopReduceSpeed respectively.
            if ((bool)m_board.GetProperty(Msg.ch1原点復帰方向) == true)
            {//原点復帰方向
                uC_P1.radReturnORGNDirectionPlus.Checked = true;
            }
            else
            {
                uC_P1.radReturnORGNDirectionMinus.Checked = true;
            }


            // Origin-return speed, acceleration time and deceleration time are shown as stored
            // text, without parsing.
            uC_P1.txtReturnORGSpeed.Text = (string)m_board.GetProperty(Msg.ch1原点復帰速度);
            uC_P1.txtReturnORGAccelTime.Text = (string)m_board.GetProperty(Msg.ch1原点復帰加速時間);
            uC_P1.txtReturnORGNReduceTime.Text = (string)m_board.GetProperty(Msg.ch1原点復帰減速時間);

            // The Z-phase setting is kept as a bool; true means the positive edge button.
            if ((bool)m_board.GetProperty(Msg.ch1Z相入力信号論理) == true)
            {//Z相入力信号論理
                uC_P1.radReturnORGNEZinput_PositiveEdge.Checked = true;
            }
            else
            {
                uC_P1.radReturnORGNEZinput_NegativeEdge.Checked = true;
            }

            //FB入力モード設定
            uC_P1.cmbFBCounterMode.Text = GetDispString_FBCounterMode((string)m_board.GetProperty(Msg.ch1FB入力モード設定));

            if ((bool)m_board.GetProperty(Msg.ch1FBカウント方向) == true)
            {//FBカウント方向
                uC_P1.radCountDirectionPlus.Checked = true;
            }
            else
            {
                uC_P1.RadCountDirectionMinus.Checked = true;
            }

            if ((bool)m_board.GetProperty(Msg.ch1EL入力信号論理) == true)
            {//EL入力信号論理
                uC_P1.radELLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radELLogic.value_false.Checked = true;
            }

            if ((bool)m_board.GetProperty(Msg.ch1EL停止モード) == true)
            {//EL停止モード
                uC_P1.radStopReduceSpeed.Checked = true;
            }
            else
            {
                uC_P1.radStopRightNow.Checked = true;
            }

        }

        /// <summary>
        /// 指定したボードの情報をセットする
        /// </summary>
        /// <param name="brd"></param>
        protected override void setBoardConf(ExtensionBoard brd) 
        {
            // Makes the same reads as setBoardConf(), but from the board passed in. m_board is not
            // touched, so the controls can show another board's values while saveBoardConf still
            // writes to m_board.
            uC_P1.txtName.Text = (string)brd.GetProperty("ch1Name");
            uC_P1.txtComment.Text = (string)brd.GetProperty("ch1Comment");
            uC_P1.txtOutResolution.Text = (string)brd.GetProperty(Msg.ch1出力分解能);
            uC_P1.txtInResolution.Text = (string)brd.GetProperty(Msg.ch1入力分解能);
            uC_P1.txtOutResolutionScale.Text = (string)brd.GetProperty("ch1DispUnit");
            uC_P1.txtMinSpeed.Text = (string)brd.GetProperty(Msg.ch1最小速度);
            uC_P1.txtMaxSpeed.Text = (string)brd.GetProperty(Msg.ch1最大速度);
            uC_P1.cmbOutPulseMode.Text = GetDispString_OutPulseMode((string)brd.GetProperty(Msg.ch1出力パルスモード));

            //偏差クリア出力信号論理
            if ((bool)brd.GetProperty(Msg.ch1偏差クリア出力信号論理) == true)
            {
                uC_P1.radERCLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radERCLogic.value_false.Checked = true;
            }

            //サーボON出力信号論理
            if ((bool)brd.GetProperty(Msg.ch1サーボON出力信号論理) == true)
            {
                uC_P1.radServoLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radServoLogic.value_false.Checked = true;
            }

            //ALMクリア出力信号論理
            if ((bool)brd.GetProperty(Msg.ch1ALMクリア出力信号論理) == true)
            {
                uC_P1.radALMClearLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radALMClearLogic.value_false.Checked = true;
            }

            //ALM入力信号論理
            if ((bool)brd.GetProperty(Msg.ch1ALM入力信号論理) == true)
            {
                uC_P1.radALMInputLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radALMInputLogic.value_false.Checked = true;
            }

            //INP入力信号論理
            if ((bool)brd.GetProperty(Msg.ch1INP入力信号論理) == true)
            {
                uC_P1.radInpositionLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radInpositionLogic.value_false.Checked = true;
            }

            //INP入力使用未使用
            if ((bool)brd.GetProperty(Msg.ch1INP入力使用未使用) == true)
            {
                uC_P1.radioInpositionUse.value_use.Checked = true;
            }
            else
            {
                uC_P1.radioInpositionUse.value_unused.Checked = true;
            }

            //ブレーキ解除出力信号論理
            if ((bool)brd.GetProperty(Msg.ch1ブレーキ解除出力信号論理) == true)
            {
                uC_P1.radBrakeLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radBrakeLogic.value_false.Checked = true;
            }

            //ORG入力信号論理
            if ((bool)brd.GetProperty(Msg.ch1ORG入力信号論理) == true)
            {
                uC_P1.radReturnORGInputLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radReturnORGInputLogic.value_false.Checked = true;
            }

            //原点復帰方法
            uC_P1.cmbReturnORGNPtrn.Text = GetDispString_ReturnORGNPtrn((string)brd.GetProperty(Msg.ch1原点復帰方法));


            if ((bool)brd.GetProperty(Msg.ch1原点復帰方向) == true)
            {//原点復帰方向
                uC_P1.radReturnORGNDirectionPlus.Checked = true;
            }
            else
            {
                uC_P1.radReturnORGNDirectionMinus.Checked = true;
            }


            uC_P1.txtReturnORGSpeed.Text = (string)brd.GetProperty(Msg.ch1原点復帰速度);
            uC_P1.txtReturnORGAccelTime.Text = (string)brd.GetProperty(Msg.ch1原点復帰加速時間);
            uC_P1.txtReturnORGNReduceTime.Text = (string)brd.GetProperty(Msg.ch1原点復帰減速時間);

            if ((bool)brd.GetProperty(Msg.ch1Z相入力信号論理) == true)
            {//Z相入力信号論理
                uC_P1.radReturnORGNEZinput_PositiveEdge.Checked = true;
            }
            else
            {
                uC_P1.radReturnORGNEZinput_NegativeEdge.Checked = true;
            }

            //FB入力モード設定
            uC_P1.cmbFBCounterMode.Text = GetDispString_FBCounterMode((string)brd.GetProperty(Msg.ch1FB入力モード設定));


            if ((bool)brd.GetProperty(Msg.ch1FBカウント方向) == true)
            {//FBカウント方向
                uC_P1.radCountDirectionPlus.Checked = true;
            }
            else
            {
                uC_P1.RadCountDirectionMinus.Checked = true;
            }

            if ((bool)brd.GetProperty(Msg.ch1EL入力信号論理) == true)
            {//EL入力信号論理
                uC_P1.radELLogic.value_true.Checked = true;
            }
            else
            {
                uC_P1.radELLogic.value_false.Checked = true;
            }

            if ((bool)brd.GetProperty(Msg.ch1EL停止モード) == true)
            {//EL停止モード
                uC_P1.radStopReduceSpeed.Checked = true;
            }
            else
            {
                uC_P1.radStopRightNow.Checked = true;
            }
        }

        /// <summary>
        /// 画面上のコントロールでボード情報を
        /// 更新する
        /// </summary>
        /// <returns></returns>
        protected override bool saveBoardConf()
        {
            // Each text box is stored as its raw text, with no parsing, so whatever the user typed
            // reaches the board unchanged.
            m_board.SetProperty("ch1Name", uC_P1.txtName.Text);
            m_board.SetProperty("ch1Comment", uC_P1.txtComment.Text);
            m_board.SetProperty(Msg.ch1出力分解能, uC_P1.txtOutResolution.Text);
            m_board.SetProperty(Msg.ch1入力分解能, uC_P1.txtInResolution.Text);
            m_board.SetProperty("ch1DispUnit", uC_P1.txtOutResolutionScale.Text);
            // Maximum speed is stored before the minimum speed, which is computed from it next.
            m_board.SetProperty(Msg.ch1最大速度, uC_P1.txtMaxSpeed.Text);
            // The minimum speed typed by the user is replaced. It is recomputed from the output
            // resolution and maximum speed text and written back into the text box with six
            // decimals, so a result of 1.5 becomes "1.500000".
            uC_P1.txtMinSpeed.Text = CalcMinSpeed(uC_P1.txtOutResolution.Text, uC_P1.txtMaxSpeed.Text).ToString("F6");
            // Stored after the text box is overwritten, so the board and the screen hold the same
            // formatted string.
            m_board.SetProperty(Msg.ch1最小速度, uC_P1.txtMinSpeed.Text); 
            // The combo text passes through GetPropertyString_OutPulseMode, so a value not in its
            // list is stored as an empty string.
            m_board.SetProperty(Msg.ch1出力パルスモード, GetPropertyString_OutPulseMode(uC_P1.cmbOutPulseMode.Text));

            //偏差クリア出力信号論理
            if (uC_P1.radERCLogic.value_true.Checked == true)
            {
                // Each bool is taken from whether the true-side button is checked. If neither
                // button of a pair is checked, false is stored.
                m_board.SetProperty(Msg.ch1偏差クリア出力信号論理, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1偏差クリア出力信号論理, false);
            }

            //サーボON出力信号論理
            if (uC_P1.radServoLogic.value_true.Checked == true)
            {
                m_board.SetProperty(Msg.ch1サーボON出力信号論理, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1サーボON出力信号論理, false);
            }

            //ALMクリア出力信号論理
            if (uC_P1.radALMClearLogic.value_true.Checked == true)
            {
                m_board.SetProperty(Msg.ch1ALMクリア出力信号論理, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1ALMクリア出力信号論理, false);
            }

            //ALM入力信号論理
            if (uC_P1.radALMInputLogic.value_true.Checked == true)
            {
                m_board.SetProperty(Msg.ch1ALM入力信号論理, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1ALM入力信号論理, false);
            }

            //INP入力使用未使用
            if (uC_P1.radioInpositionUse.value_use.Checked == true)
            {
                // INP use is saved before INP logic, the reverse of the order setBoardConf reads
                // them.
                m_board.SetProperty(Msg.ch1INP入力使用未使用, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1INP入力使用未使用, false);
            }

            //INP入力信号論理
            if (uC_P1.radInpositionLogic.value_true.Checked == true)
            {
                m_board.SetProperty(Msg.ch1INP入力信号論理, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1INP入力信号論理, false);
            }

            //ブレーキ解除出力信号論理
            if (uC_P1.radBrakeLogic.value_true.Checked == true)
            {
                m_board.SetProperty(Msg.ch1ブレーキ解除出力信号論理, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1ブレーキ解除出力信号論理, false);
            }

            //ORG入力信号論理
            if (uC_P1.radReturnORGInputLogic.value_true.Checked == true)
            {
                m_board.SetProperty(Msg.ch1ORG入力信号論理, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1ORG入力信号論理, false);
            }

            //原点復帰方法
            m_board.SetProperty(Msg.ch1原点復帰方法, GetPropertyString_ReturnORGNPtrn(uC_P1.cmbReturnORGNPtrn.Text));

            // Plus checked stores true. Anything else, including neither button checked, stores
            // false.
            if (uC_P1.radReturnORGNDirectionPlus.Checked == true)
            {//原点復帰方向
                m_board.SetProperty(Msg.ch1原点復帰方向, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1原点復帰方向, false);
            }

            // Stored as the entered text, unparsed.
            m_board.SetProperty(Msg.ch1原点復帰速度, uC_P1.txtReturnORGSpeed.Text);
            m_board.SetProperty(Msg.ch1原点復帰加速時間, uC_P1.txtReturnORGAccelTime.Text);
            m_board.SetProperty(Msg.ch1原点復帰減速時間, uC_P1.txtReturnORGNReduceTime.Text);

            if (uC_P1.radReturnORGNEZinput_PositiveEdge.Checked == true)
            {//Z相入力信号論理
                m_board.SetProperty(Msg.ch1Z相入力信号論理, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1Z相入力信号論理, false);
            }

            //FB入力モード設定
            m_board.SetProperty(Msg.ch1FB入力モード設定, GetPropertyString_FBCounterMode(uC_P1.cmbFBCounterMode.Text));

            if (uC_P1.radCountDirectionPlus.Checked == true)
            {//FBカウント方向
                m_board.SetProperty(Msg.ch1FBカウント方向, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1FBカウント方向, false);
            }

            if (uC_P1.radELLogic.value_true.Checked == true)
            {//EL入力信号論理
                m_board.SetProperty(Msg.ch1EL入力信号論理, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1EL入力信号論理, false);
            }

            // Stores true only when StopReduceSpeed is checked. StopRightNow, or no selection,
            // stores false.
            if (uC_P1.radStopReduceSpeed.Checked == true)
            {//EL停止モード
                m_board.SetProperty(Msg.ch1EL停止モード, true);
            }
            else
            {
                m_board.SetProperty(Msg.ch1EL停止モード, false);
            }
            // Returns true on every path that reaches the end.
            return true;
        }

        /// <summary>
        /// 分解能と最大速度により最小速度を計算する
        /// </summary>
        /// <param name="reso_str">分解能</param>
        /// <param name="maxSpd_str">最大速度</param>
        /// <returns>計算による最小速度</returns>
        private double CalcMinSpeed(string reso_str, string maxSpd_str)
        {
            double maxSp, reso;
            // If parsing fails, TryParse sets its out argument to 0. An empty or non-numeric
            // resolution or speed therefore enters the calculation as 0 rather than throwing.
            double ret = 0.0;
            Double.TryParse(reso_str, out reso);
            Double.TryParse(maxSpd_str, out maxSp);

            // The inputs go into static members of PCL_RegCalc, then Calc_RMG and Calc_MinSp run
            // in that order and MinSp is read back. The result therefore depends on state shared
            // by every user of that class.
            PCL.PCL_RegCalc.MaxSp = maxSp;
            PCL.PCL_RegCalc.R = reso;
            PCL.PCL_RegCalc.Calc_RMG();
            PCL.PCL_RegCalc.Calc_MinSp();
            ret = PCL.PCL_RegCalc.MinSp;

            return (ret);
        }

        /// <summary>
        /// 軸設定ウィザードボタン
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //軸設定ウィザードのボタンを使ったときの挙動。
            ExtensionBoard backup = m_board;
            // The clone briefly replaces m_board because saveBoardConf writes only into m_board.
            // This is how the clone picks up the current screen values, including the recomputed
            // minimum speed.
            m_board = (P1Board)((P1Board)m_board).Clone();
            // Copies every control into the clone. It also overwrites txtMinSpeed on screen with
            // the recomputed value, and that stays even if the wizard is later cancelled.
            saveBoardConf();
            FrmAxisWizard frm = new FrmAxisWizard(m_board);
            // m_board is restored before the dialog opens, so a cancelled wizard leaves the
            // original board's properties as they were.
            m_board = backup;

            // ShowDialog blocks until the wizard closes. At this point m_board no longer refers to
            // the clone passed to the wizard.
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // On OK, the wizard's BoardInfo becomes the current board and the controls are
                // reloaded from it. On any other result the board is left alone.
                m_board = frm.BoardInfo;
                setBoardConf();
                
            }
        }
        
        /// <summary>
        /// サンプルインポートボタン
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Reuses btnImportSample_Click, passing this button as sender, so it runs the same
            // sample import handling.
            btnImportSample_Click(sender, e);
        }

        /// <summary>
        /// タイマー処理
        /// 基底クラスの処理を呼ぶだけ。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void timer1_Tick(object sender, EventArgs e)
        {
            base.timer1_Tick(sender, e);
        }


        /// <summary>
        /// コンボボックスから変換。
        /// ボード情報を一時保持する時なんかに使われる。
        /// </summary>
        /// <param name="str"></param>
        /// <returns>コンボボックスから変換した値</returns>
        private string GetPropertyString_OutPulseMode(string str){
            // Each listed pattern name maps to itself, so the stored value equals the combo text.
            // Any other text, including null or no selection, falls through the switch and returns
            // an empty string.
            string ret = "";
            switch (str){
                case "出力パルスパターン1":
                    ret = "出力パルスパターン1";
                    break;
                case "出力パルスパターン2":
                    ret = "出力パルスパターン2";
                    break;
                case "出力パルスパターン3":
                    ret = "出力パルスパターン3";
                    break;
                case "出力パルスパターン4":
                    ret = "出力パルスパターン4";
                    break;
                case "出力パルスパターン5":
                    ret = "出力パルスパターン5";
                    break;
                case "出力パルスパターン6":
                    ret = "出力パルスパターン6";
                    break;
                case "出力パルスパターン7":
                    ret = "出力パルスパターン7";
                    break;
                case "出力パルスパターン8":
                    ret = "出力パルスパターン8";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// ボード情報からコンボボックスに表示する文字列を生成
        /// </summary>
        /// <param name="str">ボード情報の文字列</param>
        /// <returns>コンボボックスに表示する文字列</returns>
        private string GetDispString_OutPulseMode(string str)
        {
            // Load-side counterpart of GetPropertyString_OutPulseMode. Listed names pass through
            // unchanged, and unknown stored text becomes an empty combo box text.
            string ret = "";
            switch (str)
            {
                case "出力パルスパターン1":
                    ret = "出力パルスパターン1";
                    break;
                case "出力パルスパターン2":
                    ret = "出力パルスパターン2";
                    break;
                case "出力パルスパターン3":
                    ret = "出力パルスパターン3";
                    break;
                case "出力パルスパターン4":
                    ret = "出力パルスパターン4";
                    break;
                case "出力パルスパターン5":
                    ret = "出力パルスパターン5";
                    break;
                case "出力パルスパターン6":
                    ret = "出力パルスパターン6";
                    break;
                case "出力パルスパターン7":
                    ret = "出力パルスパターン7";
                    break;
                case "出力パルスパターン8":
                    ret = "出力パルスパターン8";
                    break;
            }
            return ret;
        }
        /// <summary>
        /// コンボボックス文字列から変換。
        /// </summary>
        /// <param name="str">コンボボックス文字列</param>
        /// <returns>コンボボックス文字列から変換した値</returns>
        private string GetPropertyString_FBCounterMode(string str)
        {
            // Accepts the three 90-degree phase multiplication modes and the EA/EB mode. Matching
            // is exact, so any other text returns an empty string.
            string ret = "";
            switch (str)
            {
                case "90度位相差1逓倍":
                    ret = "90度位相差1逓倍";
                    break;

                case "90度位相差2逓倍":
                    ret = "90度位相差2逓倍";
                    break;

                case "90度位相差4逓倍":
                    ret = "90度位相差4逓倍";
                    break;

                // Compared character by character, so the half-width characters must match the
                // combo box item exactly.
                case "EAｶｳﾝﾄｱｯﾌﾟ/EBｶｳﾝﾄﾀﾞｳﾝ":
                    ret = "EAｶｳﾝﾄｱｯﾌﾟ/EBｶｳﾝﾄﾀﾞｳﾝ";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Load-side counterpart of GetPropertyString_FBCounterMode with the same four names.
        /// Unknown stored text yields an empty string.
        /// </summary>
        private string GetDispString_FBCounterMode(string str)
        {
            string ret = "";
            switch (str)
            {
                case "90度位相差1逓倍":
                    ret = "90度位相差1逓倍";
                    break;

                case "90度位相差2逓倍":
                    ret = "90度位相差2逓倍";
                    break;

                case "90度位相差4逓倍":
                    ret = "90度位相差4逓倍";
                    break;

                case "EAｶｳﾝﾄｱｯﾌﾟ/EBｶｳﾝﾄﾀﾞｳﾝ":
                    ret = "EAｶｳﾝﾄｱｯﾌﾟ/EBｶｳﾝﾄﾀﾞｳﾝ";
                    break;
            }
            return ret;
        }
        /// <summary>
        /// コンボボックス文字列から変換。
        /// </summary>
        /// <param name="str">コンボボックス文字列</param>
        /// <returns>コンボボックス文字列から変換した値</returns>
        private string GetPropertyString_ReturnORGNPtrn(string str)
        {
            // Accepts six origin-return patterns: 動作1 to 動作3, with and without the (Z相使用) suffix.
            // The suffix forms are separate values, so 動作1 and 動作1(Z相使用) are stored differently.
            string ret = "";
            switch (str)
            {
                case "動作1":
                    ret = "動作1";
                    break;

                case "動作2":
                    ret = "動作2";
                    break;

                case "動作3":
                    ret = "動作3";
                    break;

                case "動作1(Z相使用)":
                    ret = "動作1(Z相使用)";
                    break;

                case "動作2(Z相使用)":
                    ret = "動作2(Z相使用)";
                    break;

                case "動作3(Z相使用)":
                    ret = "動作3(Z相使用)";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Load-side counterpart of GetPropertyString_ReturnORGNPtrn with the same six names.
        /// Unknown stored text yields an empty string.
        /// </summary>
        private string GetDispString_ReturnORGNPtrn(string str)
        {
            string ret = "";
            switch (str)
            {
                case "動作1":
                    ret = "動作1";
                    break;

                case "動作2":
                    ret = "動作2";
                    break;

                case "動作3":
                    ret = "動作3";
                    break;

                case "動作1(Z相使用)":
                    ret = "動作1(Z相使用)";
                    break;

                case "動作2(Z相使用)":
                    ret = "動作2(Z相使用)";
                    break;

                case "動作3(Z相使用)":
                    ret = "動作3(Z相使用)";
                    break;
            }
            return ret;
        }
    }
}
