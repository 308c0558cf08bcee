/*
 * A modal startup dialog built in code. Each of the three buttons stores its BUTTON_STATE and sets
 * DialogResult to OK, which closes the dialog; the caller then reads ButtonState and NextCheck.
 * Closing it any other way leaves ButtonState at NONE.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace fe
{
    /// <summary>
    /// 起動時の質問（新規作成／開く／開かない、次回から質問しない）
    /// ナビゲータ（プロジェクト）とフローチャートエディタ（プログラム）の両方が使う
    /// </summary>
    public class FormInquireStartup : Form
    {
        public enum BUTTON_STATE
        {
            NONE,
            NEW,
            OPEN,
            NOOPEN,
        }

        static class Msg
        {
            public const string 起動時の処理 = "起動時の処理";
            public const string 新規作成 = "新規作成";
            public const string 開く = "開く";
            public const string 開かない = "開かない";
            public const string 次回から質問しない = "次回から質問しない";
        }

        BUTTON_STATE m_buttonState = BUTTON_STATE.NONE;
        CheckBox checkBox_next;

        /// <summary>押されたボタン（閉じるボタンで閉じたときは NONE）</summary>
        public BUTTON_STATE ButtonState
        {
            get { return m_buttonState; }
        }

        /// <summary>「次回から質問しない」のチェック状態</summary>
        public bool NextCheck
        {
            get { return checkBox_next.Checked; }
        }

        public FormInquireStartup()
        {
            Text = Msg.起動時の処理;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(330, 90);

            // Buttons are 100 px wide at x 10, 115 and 220, leaving 5 px gaps and ending at 320
            // inside the 330 px client area.
            AddButton(Msg.新規作成, BUTTON_STATE.NEW, 10);
            AddButton(Msg.開く, BUTTON_STATE.OPEN, 115);
            AddButton(Msg.開かない, BUTTON_STATE.NOOPEN, 220);

            checkBox_next = new CheckBox();
            checkBox_next.Text = Msg.次回から質問しない;
            checkBox_next.SetBounds(10, 55, 300, 24);
            Controls.Add(checkBox_next);
        }

        void AddButton(string text, BUTTON_STATE state, int x)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(x, 12, 100, 30);
            // The anonymous method captures this call's state, so each button reports its own
            // value.
            button.Click += delegate
            {
                m_buttonState = state;
                DialogResult = DialogResult.OK;
            };
            Controls.Add(button);
        }
    }
}
