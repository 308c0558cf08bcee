/*
 * Asks which manufacturer sample to import and, for a P4Board, which of axes 1 to 4 to take. After
 * the dialog closes, the caller reads Result, SelSample and ImportAxises. Result stays Cancel
 * unless the import button was pressed, and radio button i maps to SEL_SAMPLE value i.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 軸設定サンプルのインポート。サーボアンプのメーカー別サンプルを選び、4軸ボードでは取り込む軸も選ぶ。
    /// </summary>
    public class Frm_ImportAxisSample : Form
    {
        /// <summary>
        /// Member order must match the order of names and radSample, because btnOK_Click casts the
        /// checked button's index to this enum.
        /// </summary>
        public enum SEL_SAMPLE
        {
            MITSUBISHI,
            YASUKAWA,
            PANA,
        }

        private static class Msg
        {
            public const string サンプルインポート = "軸設定サンプルのインポート";
            public const string サンプル = "サンプル";
            public const string 三菱電機 = "三菱電機";
            public const string 安川電機 = "安川電機";
            public const string パナソニック = "パナソニック";
            public const string 取り込む軸 = "取り込む軸";
            public const string 軸 = "軸";
            public const string インポート = "インポート";
            public const string キャンセル = "キャンセル";
        }

        private RadioButton[] radSample = new RadioButton[3];
        private List<CheckBox> chkAxis = new List<CheckBox>();

        /// <summary>OK：インポートする、Cancel：しない</summary>
        public DialogResult Result { get; private set; }

        /// <summary>選んだサンプル</summary>
        public SEL_SAMPLE SelSample { get; private set; }

        /// <summary>取り込む軸番号（1～4、4軸ボードのみ）</summary>
        public List<int> ImportAxises { get; private set; }

        public Frm_ImportAxisSample(ExtensionBoard board)
        {
            // Starts as Cancel, so closing by the title bar or Esc reports no import.
            Result = DialogResult.Cancel;
            ImportAxises = new List<int>();

            this.Text = Msg.サンプルインポート;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = UISettings.FONT_M;

            GroupBox grpSample = new GroupBox();
            grpSample.Text = Msg.サンプル;
            grpSample.SetBounds(12, 8, 300, 100);
            string[] names = { Msg.三菱電機, Msg.安川電機, Msg.パナソニック };
            for (int i = 0; i < radSample.Length; i++)
            {
                radSample[i] = new RadioButton();
                radSample[i].Text = names[i];
                radSample[i].SetBounds(12, 20 + i * 24, 270, 22);
                grpSample.Controls.Add(radSample[i]);
            }
            // One sample is always selected, so SelSample always gets a value on import.
            radSample[0].Checked = true;
            this.Controls.Add(grpSample);

            int y = grpSample.Bottom + 8;
            // Only a P4Board gets axis check boxes. For any other board chkAxis stays empty and
            // ImportAxises comes back empty.
            if (board is P4Board)
            {
                GroupBox grpAxis = new GroupBox();
                grpAxis.Text = Msg.取り込む軸;
                grpAxis.SetBounds(12, y, 300, 50);
                for (int i = 1; i <= 4; i++)
                {
                    CheckBox chk = new CheckBox();
                    chk.Text = Msg.軸 + i.ToString();
                    // Tag carries the 1-based axis number that is read back on import.
                    chk.Tag = i;
                    chk.Checked = true;
                    chk.SetBounds(12 + (i - 1) * 70, 20, 66, 22);
                    grpAxis.Controls.Add(chk);
                    chkAxis.Add(chk);
                }
                this.Controls.Add(grpAxis);
                // Later controls start below whichever groups were added, and the dialog height
                // follows y.
                y = grpAxis.Bottom + 8;
            }

            Button btnOK = new Button();
            btnOK.Text = Msg.インポート;
            btnOK.SetBounds(126, y, 90, 28);
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button();
            btnCancel.Text = Msg.キャンセル;
            btnCancel.SetBounds(222, y, 90, 28);
            btnCancel.Click += (s, e) => { Result = DialogResult.Cancel; this.Close(); };
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(324, y + 40);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < radSample.Length; i++)
            {
                if (radSample[i].Checked)
                    SelSample = (SEL_SAMPLE)i;
            }
            // Axes are collected in check-box order, e.g. axes 1 and 3 checked gives [1, 3]. With
            // none checked the list is empty, but the import still reports OK.
            ImportAxises.Clear();
            foreach (CheckBox chk in chkAxis)
            {
                if (chk.Checked)
                    ImportAxises.Add((int)chk.Tag);
            }
            Result = DialogResult.OK;
            // Result is set alongside DialogResult so callers can read either after the form
            // closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
