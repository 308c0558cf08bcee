/*
 * Shows a 16-bit input and output debug view for one IO board and turns its force buttons into
 * control commands. Init must run first. It takes over the label and button arrays of the embedded
 * UC_DBG_IO monitor, fills in bit names from the board's properties, and hooks each force button
 * to controlBt_Click. UpdateDisp then recolours the labels from two decimal bit-mask strings.
 * ControlCommandSetClick reads the channel and ON/OFF state from the pressed button's name to
 * build a one-value command. ChangeCntrlSize widens the monitor's input and output areas when the
 * longest bit label is wider than its panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;
using Graph;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// Debug window for one IO board: board data is read through the inherited m_board, and every
    /// visible control lives inside uc_IOMonitor.
    /// </summary>
    public class DW_DBG_IO : DW_DBG_Base
    {
        #region フィールド

        /// <summary>
        /// Copied from the constructor argument and not read again within this class.
        /// </summary>
        private int m_boardIndex;
        /// <summary>
        /// Checked only in Dispose, which releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These five arrays start as 16 null slots; Init swaps in the monitor's own arrays, so
        /// UpdateDisp and the name loop need Init to have run first.
        /// </summary>
        private CC_lblCaption[] inName = new CC_lblCaption[16];      // 入力ビット名ラベル
        private CC_lblCaption[] outName = new CC_lblCaption[16];     // 出力ビット名ラベル
        private CC_lblCaption[] ctrlName = new CC_lblCaption[16];    // 強制指令名ラベル
        private Button[] ctrlOFF = new Button[16];   // 強制指令OFFボタン
        private Button[] ctrlON = new Button[16];    // 強制指令ONボタン
        #endregion フィールド

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// InitializeComponent runs before anything else so that uc_IOMonitor exists by the time
        /// Init reads its arrays.
        /// </summary>
        public DW_DBG_IO(int index)
        {
            InitializeComponent();
            m_boardIndex = index;
        }

        #endregion コンストラクタ/デストラクタ

        #region デリゲート

        /// <summary>
        /// [DWインターフェース実装]
        /// [NWイベントハンドラ] RM/TM/IO情報をデバッグWindowに表示する
        /// </summary>
        /// <param name="board">IO情報</param>
        /// <param name="projectName">プロジェクト名</param>
        public override void Init(ExtensionBoard board, string projectName)
        {
            // The base call comes first; the property reads below go through the inherited m_board
            // rather than the board argument.
            base.Init(board, projectName);
            // The cast throws InvalidCastException for any board that is not an IOBoard, so this
            // window accepts only IO boards.
            IOBoard m_iOBoard = (IOBoard)board;

            // From here on, inName, outName, ctrlName, ctrlOFF and ctrlON refer to the same
            // objects the monitor shows, so changes made through these fields appear on screen.
            this.inName = uc_IOMonitor.LblInputName;
            this.outName = uc_IOMonitor.LblOutputName;
            this.ctrlName = uc_IOMonitor.LblCtrlName;
            this.ctrlOFF = uc_IOMonitor.BtnCtrlOFF;
            this.ctrlON = uc_IOMonitor.BtnCtrlON;

            uc_IOMonitor.lblPortName.Text = (string)this.m_board.GetProperty("portName");
            for (int i = 0; i < 16; i++)
            {
                // Keys are zero-padded to two digits, so bit 3 reads "in_bit03Name" and bit 12
                // reads "in_bit12Name"; an empty name leaves the designer's default label text in
                // place.
                string name = (string)m_board.GetProperty("in_bit" + i.ToString("D2") + "Name");
                if (name != string.Empty)
                {
                    this.inName[i].Text = name;
                }
                name = (string)m_board.GetProperty("out_bit" + i.ToString("D2") + "Name");
                if (name != string.Empty)
                {
                    this.outName[i].Text = name;
                }
                // ON and OFF buttons share one handler; ControlCommandSetClick later tells them
                // apart by parsing the button name.
                this.ctrlOFF[i].Click += controlBt_Click;
                this.ctrlON[i].Click += controlBt_Click;
            }
        }

        private void DW_DBG_IO_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// デバッグ情報による表示処理
        /// </summary>
        /// <param name="values">デバッグ情報[入力][出力]</param>
        protected override void UpdateDisp(string[] values)
        {
            // Anything other than exactly one input mask and one output mask is ignored, and the
            // previous colours stay.
            if (values.Length != 2) return;

            // Convert.ToUInt16 parses a decimal string and throws on text that is not a number or
            // is outside 0 to 65535.
            ushort inData = System.Convert.ToUInt16(values[0]);
            ushort outData = System.Convert.ToUInt16(values[1]);
            for (int i = 0; i < 16; i++)
            {
                // Bit i of the mask drives label i: for example, "5" is binary 101, so input
                // labels 0 and 2 turn lime with black text and the rest turn dim grey with white
                // text.
                if (((inData >> i) & 1) == 1)
                {
                    inName[i].BackColor = System.Drawing.Color.Lime;
                    inName[i].ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    inName[i].BackColor = System.Drawing.Color.DimGray;
                    inName[i].ForeColor = System.Drawing.Color.White;
                }
                if (((outData >> i) & 1) == 1)
                {
                    outName[i].BackColor = System.Drawing.Color.Lime;
                    outName[i].ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    outName[i].BackColor = System.Drawing.Color.DimGray;
                    outName[i].ForeColor = System.Drawing.Color.White;
                }
            }

        }

        /// <summary>
        /// 強制指令設定イベント
        /// </summary>
        /// <param name="sender">押下されたボタン</param>
        protected override CtrlCommandEventArgs ControlCommandSetClick(object sender)
        {
            // 変数 
            CtrlCommandEventArgs cmdSet = new CtrlCommandEventArgs(1);

            // Unit and board IDs identify the target board; the channel and value come from the
            // button name below.
            cmdSet.BoardName = m_board.ToString();
            cmdSet.UnitID = m_board.UnitID;
            cmdSet.BoardID = m_board.BoardID;
            System.Text.RegularExpressions.Regex r;
            // ch番号とON、OFFの判定
            r = new System.Text.RegularExpressions.Regex("^[a-z,A-Z]+(?<Ch>[0-9]+)(?<State>[A-Z]+)$");
            // Letters, then digits captured as Ch, then upper-case letters captured as State: a
            // name such as "btnCtrl5OFF" gives Ch "5" and State "OFF".
            System.Text.RegularExpressions.Match m = r.Match(((Button)sender).Name);
            string strCh = m.Groups["Ch"].ToString();
            string strState = m.Groups["State"].ToString();

            // If the name does not match, both groups are empty and Convert.ToInt32 throws a
            // FormatException; leading zeros parse away, so "03" becomes 3.
            cmdSet.ChNo = Convert.ToInt32(strCh);
            // Only the exact text "ON" gives 1; "OFF" or any other upper-case suffix gives 0.
            cmdSet.Values[0] = strState == "ON" ? 1 : 0;
            cmdSet.ValueComments[0] = Msg.設定値;

            return cmdSet;
        }

        /// <summary>
        /// ラベルのデータにより縦方向 表示部が大きくなる（右端が切れる）
        /// </summary>
        private void ChangeCntrlSize()
        {
            // Index 0 holds the extra width needed on the input side, and index 1 the extra width
            // needed on the output side.
            int[] resetSizeWidth = new int[2];

            List<Single> stringWidthLeft = new List<Single>
            {
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit1.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit2.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit3.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit4.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit5.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit6.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit7.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit8.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit9.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit11.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit12.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit13.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit14.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit15.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblInBit16.Text)
            };
            // The widest label is truncated to whole pixels: for example, a maximum of 130.7
            // against a panel 120 wide gives 10 extra pixels.
            Single stringWidthLeftMax = stringWidthLeft.Max();
            resetSizeWidth[0] = (int)stringWidthLeftMax - uc_IOMonitor.tbpIn.Size.Width;
            if (0 < resetSizeWidth[0])
            {
                // The input panel and groupBox1 grow by the shortfall, groupBox2 slides right by
                // the same amount, and the whole monitor widens so nothing is clipped.
                uc_IOMonitor.tbpIn.Size = new Size(uc_IOMonitor.tbpIn.Size.Width + resetSizeWidth[0], uc_IOMonitor.tbpIn.Size.Height);
                uc_IOMonitor.groupBox1.Size = new Size(uc_IOMonitor.groupBox1.Size.Width + resetSizeWidth[0], uc_IOMonitor.groupBox1.Size.Height);
                uc_IOMonitor.groupBox2.Location = new Point(uc_IOMonitor.groupBox2.Location.X + resetSizeWidth[0], uc_IOMonitor.groupBox2.Location.Y);
                uc_IOMonitor.Size = new Size(uc_IOMonitor.Size.Width + resetSizeWidth[0], uc_IOMonitor.Size.Height);
            }

            List<Single> stringWidthRight = new List<Single>
            {
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit1.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit2.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit3.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit4.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit5.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit6.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit7.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit8.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit9.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit11.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit12.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit13.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit14.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit15.Text),
                StringSize.GetStringWidth(uc_IOMonitor.lblOutBit16.Text)
            };
            Single stringWidthRightMax = stringWidthRight.Max();
            // Same measure for the output side, compared against tlpOut, which is a different
            // panel from the input side's tbpIn.
            resetSizeWidth[1] = (int)stringWidthRightMax - uc_IOMonitor.tlpOut.Size.Width;
            if (0 < resetSizeWidth[1])
            {
                // Widening groupBox2 here adds to the shift it may already have received from the
                // input-side adjustment.
                uc_IOMonitor.tlpOut.Size = new Size(uc_IOMonitor.tlpOut.Size.Width + resetSizeWidth[1], uc_IOMonitor.tlpOut.Size.Height);
                uc_IOMonitor.groupBox2.Size = new Size(uc_IOMonitor.groupBox2.Size.Width + resetSizeWidth[1], uc_IOMonitor.groupBox2.Size.Height);
                uc_IOMonitor.tableLayoutPanel1.Location = new Point(uc_IOMonitor.tableLayoutPanel1.Location.X + resetSizeWidth[1], uc_IOMonitor.tableLayoutPanel1.Location.Y);
                uc_IOMonitor.Size = new Size(uc_IOMonitor.Size.Width + resetSizeWidth[1], uc_IOMonitor.Size.Height);
            }
        }
        #endregion デリゲート

        #region メソッド

        #endregion メソッド

        #region コンポーネント デザイナー生成コード

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called from Dispose() and when it was actually
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then disposes the child controls it owns, including uc_IOMonitor
            // added in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_DBG_IO));
            this.uc_IOMonitor = new UC_DBG_IO();
            this.SuspendLayout();
            // 
            // uC_DBG_CntrlBtns1
            // 
            resources.ApplyResources(this.uC_DBG_CntrlBtns1, "uC_DBG_CntrlBtns1");
            // 
            // uc_IOMonitor
            // 
            resources.ApplyResources(this.uc_IOMonitor, "uc_IOMonitor");
            this.uc_IOMonitor.Name = "uc_IOMonitor";
            // 
            // DW_DBG_IO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.uc_IOMonitor);
            this.Name = "DW_DBG_IO";
            // 
            // メンバ統合
            // 
            this.Controls.SetChildIndex(this.uC_DBG_CntrlBtns1, 0);
            this.Controls.SetChildIndex(this.uc_IOMonitor, 0);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Designer-created monitor that owns every label and button this window reads and
        /// recolours.
        /// </summary>
        private UC_DBG_IO uc_IOMonitor;

        /// <summary>
        /// Fixed text used as the comment for the single value in a force command.
        /// </summary>
        private static class Msg
        {
            /// <summary>
            /// The constant's text is the same as its own identifier.
            /// </summary>
            public const String 設定値 = "設定値";
        }
    }

}
