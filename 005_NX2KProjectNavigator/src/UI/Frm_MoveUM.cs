/*
 * Collects a source address, a destination address and a count for a memory move, in a dialog that
 * its owner keeps and reuses. The move button, the cancel button and a user close all go through
 * Finish, which sets DialogResult and then calls the handler given to the constructor, or hides
 * the form when there is none. The owner reads MoveFromAddress, MoveToAddress and MoveNum, and
 * calls SetInitValue before showing the dialog again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// メモリ移動ダイアログ（移動元アドレス・移動先アドレス・個数）。
    /// 移動／キャンセルのどちらでも DialogResult を設定してからコンストラクタで渡されたハンドラを呼ぶ。
    /// </summary>
    public class Frm_MoveUM : Form
    {
        private static class Msg
        {
            public const string 移動元アドレス = "移動元アドレス";
            public const string 移動先アドレス = "移動先アドレス";
            public const string 個数 = "個数";
            public const string 移動 = "移動";
            public const string キャンセル = "キャンセル";
        }

        private EventHandler m_buttonHandler;
        private NumericUpDown nudFrom;
        private NumericUpDown nudTo;
        private NumericUpDown nudNum;

        public uint MoveFromAddress { get { return (uint)nudFrom.Value; } }
        public uint MoveToAddress { get { return (uint)nudTo.Value; } }
        public uint MoveNum { get { return (uint)nudNum.Value; } }

        public Frm_MoveUM(EventHandler buttonHandler)
        {
            m_buttonHandler = buttonHandler;

            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = UISettings.FONT_M;
            this.ClientSize = new Size(280, 140);

            nudFrom = AddRow(Msg.移動元アドレス, 12);
            nudTo = AddRow(Msg.移動先アドレス, 40);
            nudNum = AddRow(Msg.個数, 68);
            // Raised after AddRow's minimum of 0, so a move always covers at least one item.
            nudNum.Minimum = 1;

            Button btnMove = new Button();
            btnMove.Text = Msg.移動;
            btnMove.SetBounds(88, 104, 86, 26);
            btnMove.Click += (s, e) => Finish(DialogResult.OK);
            Button btnCancel = new Button();
            btnCancel.Text = Msg.キャンセル;
            btnCancel.SetBounds(182, 104, 86, 26);
            btnCancel.Click += (s, e) => Finish(DialogResult.Cancel);
            this.Controls.Add(btnMove);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnMove;

            // The owner reuses this instance: closing only hides it after telling the owner.
            this.FormClosing += (s, e) =>
            {
                // Only user closes are turned into Cancel; other close reasons, such as the
                // application exiting, close the form normally.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Finish(DialogResult.Cancel);
                }
            };
        }

        private NumericUpDown AddRow(string caption, int y)
        {
            Label lbl = new Label();
            lbl.Text = caption;
            lbl.SetBounds(12, y + 3, 110, 20);
            NumericUpDown nud = new NumericUpDown();
            nud.Minimum = 0;
            // Limiting the range to uint keeps the (uint) casts in the properties from
            // overflowing.
            nud.Maximum = uint.MaxValue;
            nud.SetBounds(128, y, 140, 22);
            this.Controls.Add(lbl);
            this.Controls.Add(nud);
            return nud;
        }

        /// <summary>
        /// 初期値の設定
        /// </summary>
        public void SetInitValue(uint fromAddress, uint toAddress, uint num)
        {
            nudFrom.Value = fromAddress;
            nudTo.Value = toAddress;
            // A value of 0 would fall below nudNum's Minimum of 1 and throw, so it is raised to 1.
            nudNum.Value = Math.Max(1, num);
            // Clears the previous run's result so the reused dialog starts with none.
            this.DialogResult = DialogResult.None;
        }

        private void Finish(DialogResult result)
        {
            this.DialogResult = result;
            // When a handler is given, hiding or closing the dialog is left to it.
            if (m_buttonHandler != null)
                m_buttonHandler(this, EventArgs.Empty);
            else
                this.Hide();
        }
    }
}
