/*
 * Lays out three group boxes at fixed positions from top to bottom. The first holds an error-state
 * label and a clear button, the second an editable send box and a send button, and the third a
 * read-only receive box. The label and the two boxes are private and are reached only through
 * EmergencyMode, SendBuf and ReceiveBuf. The two buttons are public, and their clicks are relayed
 * through the DataSend and EmgClear events. The control does no communication itself; it only
 * holds text and raises events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// シリアル通信ボード1ch分のモニタ（異常状態、受信データ）とデータ送信・異常クリア。
    /// DataSend / EmgClear は押されたボタンを sender にして通知する。
    /// </summary>
    public class UC_DBG_SCI : UserControl
    {
        private CC_lblMonitor lblEmergencyMode;
        private TextBox txtSendBuf;
        private TextBox txtReceiveBuf;
        public Button btnSend;
        public Button btnEmgClear;

        /// <summary>送信ボタン</summary>
        public event EventHandler DataSend;
        /// <summary>異常クリアボタン</summary>
        public event EventHandler EmgClear;

        public UC_DBG_SCI()
        {
            this.SuspendLayout();
            this.Font = UISettings.FONT_M;

            GroupBox grpState = new GroupBox();
            grpState.Text = "異常状態";
            grpState.SetBounds(0, 0, 385, 52);
            lblEmergencyMode = new CC_lblMonitor();
            lblEmergencyMode.TextAlign = ContentAlignment.MiddleLeft;
            lblEmergencyMode.SetBounds(8, 20, 270, 22);
            btnEmgClear = new Button();
            btnEmgClear.Text = "異常クリア";
            btnEmgClear.SetBounds(284, 18, 92, 26);
            // The null check keeps a click harmless when no handler has subscribed.
            btnEmgClear.Click += (s, e) => { if (EmgClear != null) EmgClear(s, e); };
            grpState.Controls.Add(lblEmergencyMode);
            grpState.Controls.Add(btnEmgClear);

            GroupBox grpSend = new GroupBox();
            grpSend.Text = "送信データ";
            // The groups sit at y = 0, 58 and 174, each 6 px below the bottom of the one above (0
            // + 52 + 6 and 58 + 110 + 6).
            grpSend.SetBounds(0, 58, 385, 110);
            txtSendBuf = new TextBox();
            txtSendBuf.Multiline = true;
            txtSendBuf.ScrollBars = ScrollBars.Vertical;
            txtSendBuf.SetBounds(8, 20, 368, 50);
            btnSend = new Button();
            btnSend.Text = "送信";
            btnSend.SetBounds(284, 76, 92, 26);
            btnSend.Click += (s, e) => { if (DataSend != null) DataSend(s, e); };
            grpSend.Controls.Add(txtSendBuf);
            grpSend.Controls.Add(btnSend);

            GroupBox grpReceive = new GroupBox();
            grpReceive.Text = "受信データ";
            grpReceive.SetBounds(0, 174, 385, 150);
            txtReceiveBuf = new TextBox();
            txtReceiveBuf.Multiline = true;
            // ReadOnly blocks typing, but the ReceiveBuf setter still replaces the whole text, so
            // a caller that wants to append has to read the text, join and set it back.
            txtReceiveBuf.ReadOnly = true;
            txtReceiveBuf.ScrollBars = ScrollBars.Vertical;
            txtReceiveBuf.SetBounds(8, 20, 368, 120);
            grpReceive.Controls.Add(txtReceiveBuf);

            this.Controls.Add(grpState);
            this.Controls.Add(grpSend);
            this.Controls.Add(grpReceive);
            // 389 × 330 covers the 385 px wide groups and the receive group's bottom at 174 + 150
            // = 324.
            this.Size = new Size(389, 330);
            this.ResumeLayout(false);
        }

        /// <summary>異常状態の表示文字列</summary>
        public string EmergencyMode
        {
            get { return lblEmergencyMode.Text; }
            set { lblEmergencyMode.Text = value; }
        }

        /// <summary>送信する文字列</summary>
        public string SendBuf
        {
            get { return txtSendBuf.Text; }
            set { txtSendBuf.Text = value; }
        }

        /// <summary>受信した文字列</summary>
        public string ReceiveBuf
        {
            get { return txtReceiveBuf.Text; }
            set { txtReceiveBuf.Text = value; }
        }
    }
}
