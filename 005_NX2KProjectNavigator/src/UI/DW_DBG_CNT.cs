/*
 * Debug form for a four-channel counter board, built on a shared debug base form. Init labels each
 * channel with the board's ch1Name to ch4Name properties. It then subscribes the four update
 * buttons to controlBt_Click and widens the layout to fit the longest name. UpdateDisp and
 * ControlCommandSetClick override base hooks. The first shows four monitor values. The second
 * builds a one-value command for whichever update button was the sender. The counter control
 * exists only after InitializeComponent, so Init must run after construction.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// カウンタ基板デバッグ用フォームクラス
    /// </summary>
    public class DW_DBG_CNT : DW_DBG_Base
    {
        /// <summary>
        /// Label texts used for the channel captions and for the comment attached to each command
        /// value.
        /// </summary>
        private static class Msg
        {
            /// <summary>
            /// カウンタ値
            /// </summary>
            public const string カウンタ値 = "カウンタ値";
            /// <summary>
            /// 設定値
            /// </summary>
            public const string 設定値 = "設定値";
        }

        private System.ComponentModel.IContainer components = null;
        private UC_DBG_CNT uC_DBG_CNT1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DW_DBG_CNT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="board">基板情報</param>
        /// <param name="projectName">プロジェクトファイル名</param>
        public override void Init(NX2K_Project_Navigator.BoardInformation.ExtensionBoard board, string projectName)
        {
            base.Init(board, projectName);
            // Kept so that ControlCommandSetClick can later read the board's name, unit ID and
            // board ID.
            m_board = board;

            //CH名をコントロールに反映
            for (int i = 1; i <= 4; i++)
            {
                // A null or empty name leaves both labels with their designer text. Otherwise each
                // label gets the name, a space and the counter-value text. Find searches nested
                // controls, and indexing [0] requires that lblChNCtrl and lblChNMntrC exist for
                // every N from 1 to 4.
                string prop = (string)m_board.GetProperty(string.Format("ch{0}Name", i));
                if (prop != string.Empty && prop != null)
                {
                    //カウンタ値ラベルを追加
                    prop += " " + Msg.カウンタ値;
                    (this.Controls.Find(string.Format("lblCh{0}Ctrl", i), true)[0] as Control).Text = prop;
                    (this.Controls.Find(string.Format("lblCh{0}MntrC", i), true)[0] as Control).Text = prop;
                }
            }

            // Each Init call adds another subscription, so Init is expected to run once per form,
            // or each click would be handled repeatedly.
            uC_DBG_CNT1.btnCh1Update.Click += new System.EventHandler(this.controlBt_Click);
            uC_DBG_CNT1.btnCh2Update.Click += new System.EventHandler(this.controlBt_Click);
            uC_DBG_CNT1.btnCh3Update.Click += new System.EventHandler(this.controlBt_Click);
            uC_DBG_CNT1.btnCh4Update.Click += new System.EventHandler(this.controlBt_Click);

            // Must come after the loop above, because the widths are measured from the MntrC label
            // texts that the loop has just set.
            ChangeCntrlSize();
        }

        /// <summary>
        /// CAPTUREモード時の画面更新処理
        /// </summary>
        /// <param name="values">decimal値</param>
        protected override void UpdateDisp(string[] values)
        {
            //引数が4つあることを確認
            if (values.Length != 4) { return; }
            // Values are shown as given, in channel order. The guard above leaves every label
            // unchanged unless the array has exactly four entries.
            uC_DBG_CNT1.lblCh1Mntr.Text = values[0];
            uC_DBG_CNT1.lblCh2Mntr.Text = values[1];
            uC_DBG_CNT1.lblCh3Mntr.Text = values[2];
            uC_DBG_CNT1.lblCh4Mntr.Text = values[3];
        }

        /// <summary>
        /// コントロールコマンド時のコマンドコンフィグ作成
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <returns>コマンドコンフィグ</returns>
        protected override CtrlCommandEventArgs ControlCommandSetClick(object sender)
        {
            // The command carries a single value, and the board's name, unit ID and board ID
            // identify the target.
            CtrlCommandEventArgs eArg = new CtrlCommandEventArgs(1);

            //送信基板情報を取得
            eArg.BoardName = this.m_board.ToString();
            eArg.UnitID = this.m_board.UnitID;
            eArg.BoardID = this.m_board.BoardID;

            // TryParse writes 0 when parsing fails, so text such as "abc" or an empty box sends
            // the value 0.
            double comVal = 0.0d;
            eArg.ValueComments[0] = Msg.設定値;

            // The sender is compared by reference with the four update buttons. Any other sender
            // returns the command with no channel number or value set here.
            if (sender == uC_DBG_CNT1.btnCh1Update)
            {
                eArg.ChNo = 1;
                double.TryParse(uC_DBG_CNT1.txtCh1Ctrl.Text, out comVal);
                eArg.Values[0] = comVal;
            }
            else if (sender == uC_DBG_CNT1.btnCh2Update)
            {
                eArg.ChNo = 2;
                double.TryParse(uC_DBG_CNT1.txtCh2Ctrl.Text, out comVal);
                eArg.Values[0] = comVal;
            }
            else if (sender == uC_DBG_CNT1.btnCh3Update)
            {
                eArg.ChNo = 3;
                double.TryParse(uC_DBG_CNT1.txtCh3Ctrl.Text, out comVal);
                eArg.Values[0] = comVal;
            }
            else if (sender == uC_DBG_CNT1.btnCh4Update)
            {
                eArg.ChNo = 4;
                double.TryParse(uC_DBG_CNT1.txtCh4Ctrl.Text, out comVal);
                eArg.Values[0] = comVal;
            }
            return eArg;
        }

        /// <summary>
        /// 指令送信ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChSend_Click(object sender, EventArgs e)
        {

        }

        //表示切替で長いチャンネル名に対応する
        private void ChangeCntrlSize()
        {
            //CTRLのチャンネル名の横幅を配列に格納
            float[] wid = new float[]
            {
                Graph.StringSize.GetStringWidth(this.uC_DBG_CNT1.lblCh1MntrC.Text),
                Graph.StringSize.GetStringWidth(this.uC_DBG_CNT1.lblCh2MntrC.Text),
                Graph.StringSize.GetStringWidth(this.uC_DBG_CNT1.lblCh3MntrC.Text),
                Graph.StringSize.GetStringWidth(this.uC_DBG_CNT1.lblCh4MntrC.Text)
            };
            // How far the widest channel name exceeds the monitor table's first column. For
            // example, a widest label of 150 px against a 100 px column gives 50.
            var maxWid = (int)wid.Max() - (int)uC_DBG_CNT1.tableLayoutPanel2.ColumnStyles[0].Width;

            // The layout only grows. When every name already fits, maxWid is 0 or negative and
            // nothing changes.
            if (0 < maxWid)
            {
                //ラベルの大きさを合わせる
                uC_DBG_CNT1.tableLayoutPanel1.ColumnStyles[0].Width = (int)wid.Max();
                // Both tables get the same first-column width, so the control rows and monitor
                // rows stay aligned.
                uC_DBG_CNT1.tableLayoutPanel2.ColumnStyles[0].Width = (int)wid.Max();
                //CTRLのフォームサイズ変更
                uC_DBG_CNT1.tableLayoutPanel1.Size = new System.Drawing.Size(uC_DBG_CNT1.tableLayoutPanel1.Size.Width + maxWid, uC_DBG_CNT1.tableLayoutPanel1.Size.Height);
                uC_DBG_CNT1.tableLayoutPanel2.Size = new System.Drawing.Size(uC_DBG_CNT1.tableLayoutPanel2.Size.Width + maxWid, uC_DBG_CNT1.tableLayoutPanel2.Size.Height);
                // The group boxes, the user control, and after them the control buttons and the
                // form all grow or shift by the same maxWid, so the widened tables are not
                // clipped.
                uC_DBG_CNT1.groupBox1.Size = new System.Drawing.Size(uC_DBG_CNT1.groupBox1.Size.Width + maxWid, uC_DBG_CNT1.groupBox1.Size.Height);
                uC_DBG_CNT1.groupBox2.Size = new System.Drawing.Size(uC_DBG_CNT1.groupBox2.Size.Width + maxWid, uC_DBG_CNT1.groupBox2.Size.Height);
                this.uC_DBG_CNT1.Size = new System.Drawing.Size(uC_DBG_CNT1.Size.Width + maxWid, uC_DBG_CNT1.Size.Height);

                //デバッグ用フォームサイズ変更
                //操作ボタンを移動
                this.uC_DBG_CntrlBtns1.Location = new System.Drawing.Point(this.uC_DBG_CntrlBtns1.Location.X + maxWid, this.uC_DBG_CntrlBtns1.Location.Y);
                //デバッグ用フォームをチャンネル名に合わせる
                this.Size = new System.Drawing.Size(this.Size.Width + maxWid, this.Size.Height);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions the base form's control buttons and adds the counter control. Because both
        /// SetChildIndex calls use 0, uC_DBG_CNT1 ends up in front in the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.uC_DBG_CNT1 = new UC_DBG_CNT();
            this.SuspendLayout();
            // 
            // uC_DBG_CntrlBtns1
            // 
            this.uC_DBG_CntrlBtns1.Location = new System.Drawing.Point(314, 353);
            this.uC_DBG_CntrlBtns1.Size = new System.Drawing.Size(83, 36);
            this.uC_DBG_CntrlBtns1.TabIndex = 2;
            // 
            // uC_DBG_CNT1
            // 
            this.uC_DBG_CNT1.Location = new System.Drawing.Point(23, 47);
            this.uC_DBG_CNT1.Name = "uC_DBG_CNT1";
            this.uC_DBG_CNT1.Size = new System.Drawing.Size(374, 300);
            this.uC_DBG_CNT1.TabIndex = 1;
            // 
            // DW_DBG_CNT
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(483, 439);
            this.Controls.Add(this.uC_DBG_CNT1);
            this.Name = "DW_DBG_CNT";
            this.Text = "DW_DBG_CNT";
            this.Controls.SetChildIndex(this.uC_DBG_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.uC_DBG_CNT1, 0);
            this.ResumeLayout(false);
        }
    }
}
