/*
 * Debug window for four SCI channels. Init gathers the four channel controls into chList and hooks
 * their send and emergency-clear events to controlBt_Click. UpdateDisp turns four numeric status
 * values into error text for each channel. ControlCommandSetClick finds the channel control that
 * holds the clicked button. It then builds a command carrying the channel number and either the
 * send buffer or "EMGClear".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    public partial class DW_DBG_SCI : DW_DBG_Base
    {
        /// <summary>
        /// Holds the channels in CH1 to CH4 order, which matches the order of the values in
        /// UpdateDisp; it is null until Init runs.
        /// </summary>
        List<UC_DBG_SCI> chList;

        public DW_DBG_SCI()
        {
            InitializeComponent();
        }

        #region 継承クラスのメソッド

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="board"></param>
        public override void Init(ExtensionBoard board, string projectName)
        {
            base.Init(board, projectName);
            m_board = board;
            chList = new List<UC_DBG_SCI>()
            {
                this.ucCH1,
                this.ucCH2,
                this.ucCH3,
                this.ucCH4,
            };

            foreach (UC_DBG_SCI ucSCI in chList)
            {
                // Both events go to the same handler; ControlCommandSetClick tells them apart by
                // the sender.
                ucSCI.DataSend += new EventHandler(controlBt_Click);
                ucSCI.EmgClear += new EventHandler(controlBt_Click);
            }
        }

        /// <summary>
        /// モニタリング値更新
        /// </summary>
        /// <param name="values"></param>
        protected override void UpdateDisp(string[] values)
        {
            // Exactly four values are required, one per channel; any other count is ignored.
            if (values.Length != 4)
                return;

            int valIdx = 0;
            int errVal;
            foreach (UC_DBG_SCI ucSCI in chList)
            {
                // A value that does not parse becomes 0, which shows as the normal status.
                int.TryParse(values[valIdx++], out errVal);
                ucSCI.EmergencyMode = GetErrorString(errVal);
            }
        }

        /// <summary>
        /// Decodes status bits as 0x08 framing, 0x04 parity, 0x02 overrun and 0x01 other, joined
        /// with ", " in that order. For example, 0x0A gives framing then overrun. A nonzero value
        /// with none of these bits gives an empty string.
        /// </summary>
        private string GetErrorString(int errdata)
        {
            string emergencyMode = String.Empty;

            if (errdata == 0)
            {
                emergencyMode = Msg.正常;
                return emergencyMode;
            }
            if ((errdata & 0x08) != 0)
            {
                if (emergencyMode != string.Empty)
                {
                    emergencyMode += ", ";
                }
                emergencyMode += Msg.フレーミングエラー;
            }
            if ((errdata & 0x04) != 0)
            {
                if (emergencyMode != string.Empty)
                {
                    emergencyMode += ", ";
                }
                emergencyMode += Msg.パリティエラー;
            }
            if ((errdata & 0x02) != 0)
            {
                if (emergencyMode != string.Empty)
                {
                    emergencyMode += ", ";
                }
                emergencyMode += Msg.オーバーランエラー;
            }
            if ((errdata & 0x01) != 0)
            {
                if (emergencyMode != string.Empty)
                {
                    emergencyMode += ", ";
                }
                emergencyMode += Msg.その他のエラー;
            }
            return emergencyMode;
        }

        /// <summary>
        /// 制御コマンドセット
        /// </summary>
        /// <returns></returns>
        protected override CtrlCommandEventArgs ControlCommandSetClick( Object sender )
        {
            // Only index 0 of ValueComments and Values is filled below.
            CtrlCommandEventArgs e = new CtrlCommandEventArgs(1);
            e.BoardName = m_board.ToString();
            e.UnitID = m_board.UnitID;
            e.BoardID = m_board.BoardID;

            UC_DBG_SCI uc = getUC_DBG_SCI((Control)sender);
            int ch;
            // The channel number comes from the last character of the control name, so "ucCH3"
            // gives 3.
            if (int.TryParse(uc.Name.Substring(uc.Name.Length - 1, 1), out ch))
            {
                e.ChNo = ch;
            }
            // A sender that is neither button leaves Values[0] unset.
            if (sender == uc.btnSend)
            {
                e.ValueComments[0] = Msg.データ送信;
                e.Values[0] = uc.SendBuf;
            }
            else if (sender == uc.btnEmgClear)
            {
                e.ValueComments[0] = Msg.異常クリア;
                e.Values[0] = "EMGClear";
            }

            return e;
        }

        /// <summary>
        /// Walks up the Parent chain; if there is no UC_DBG_SCI ancestor, it reaches a null parent
        /// and throws.
        /// </summary>
        private UC_DBG_SCI getUC_DBG_SCI(Control ctrl)
        {
            if (ctrl.Parent is UC_DBG_SCI)
            {
                return (UC_DBG_SCI)ctrl.Parent;
            }
            return getUC_DBG_SCI(ctrl.Parent);
        }
        #endregion
    }
}
