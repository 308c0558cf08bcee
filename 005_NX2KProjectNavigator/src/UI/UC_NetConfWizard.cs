/*
 * Shows one wizard page at a time: a scrolling top-down content panel above a row of Back, Next,
 * Cancel and Complete buttons. Each Init call empties the content, stores the callbacks run by
 * Next, Cancel and Complete, and records the page's current action in a history list; AddControl
 * then fills the page. Back drops the last history entry and reruns the one before it. When that
 * action calls Init, a flag stops the history from being pushed again. Labels and choice rows
 * built here are disposed at the next Init, while controls passed in by the caller are only
 * removed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ネットワーク簡単設定ウィザードの1ページ分の表示部。
    /// Init でページを初期化（戻る／次へ／キャンセル／完了の動作を設定）し、AddControl で本文と選択肢を積む。
    /// 「戻る」は Init に渡された各ページの動作の履歴をたどる。
    /// </summary>
    public class UC_NetConfWizard : UserControl
    {
        private static class Msg
        {
            public const string 戻る = "< 戻る";
            public const string 次へ = "次へ >";
            public const string キャンセル = "キャンセル";
            public const string 完了 = "完了";
        }

        private FlowLayoutPanel flpContent;
        private Button btnBack;
        private Button btnNext;
        private Button btnCancel;
        private Button btnComplete;

        /// <summary>
        /// These hold the callbacks of the page now shown; a null callback means Init disabled the
        /// matching button.
        /// </summary>
        private Action m_next;
        private Action m_cancel;
        private Action m_complete;
        /// <summary>
        /// Holds the current action of each page in visit order, and the last entry is the page on
        /// screen, so Back is enabled only when there are two or more entries.
        /// </summary>
        private readonly List<Action> m_history = new List<Action>();
        /// <summary>
        /// Holds only controls this class created for the current page; caller-supplied controls
        /// are never added, so they survive page changes.
        /// </summary>
        private readonly List<Control> m_ownControls = new List<Control>();
        /// <summary>
        /// This flag is true only while Back reruns a history entry, so the Init that the entry
        /// triggers leaves the history as it is.
        /// </summary>
        private bool m_goingBack;

        public UC_NetConfWizard()
        {
            this.Font = UISettings.FONT_M;
            this.Size = new Size(480, 320);

            flpContent = new FlowLayoutPanel();
            flpContent.Dock = DockStyle.Fill;
            flpContent.FlowDirection = FlowDirection.TopDown;
            flpContent.WrapContents = false;
            flpContent.AutoScroll = true;
            flpContent.Padding = new Padding(10);

            FlowLayoutPanel flpButtons = new FlowLayoutPanel();
            flpButtons.Dock = DockStyle.Bottom;
            // RightToLeft puts the first button added on the right, so the creation order
            // Complete, Cancel, Next, Back shows from left to right as Back, Next, Cancel,
            // Complete.
            flpButtons.FlowDirection = FlowDirection.RightToLeft;
            flpButtons.Height = 40;
            flpButtons.Padding = new Padding(4);
            btnComplete = NewButton(Msg.完了, flpButtons);
            btnCancel = NewButton(Msg.キャンセル, flpButtons);
            btnNext = NewButton(Msg.次へ, flpButtons);
            btnBack = NewButton(Msg.戻る, flpButtons);

            btnBack.Click += (s, e) => Back();
            btnNext.Click += (s, e) => { if (m_next != null) m_next(); };
            btnCancel.Click += (s, e) => { if (m_cancel != null) m_cancel(); };
            btnComplete.Click += (s, e) => { if (m_complete != null) m_complete(); };

            // Docking is laid out from the last added control back, so the bottom-docked button
            // row takes its 40 px first and the Fill panel gets the rest.
            this.Controls.Add(flpContent);
            this.Controls.Add(flpButtons);
        }

        private static Button NewButton(string text, Control parent)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Size = new Size(90, 28);
            parent.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// ページの初期化（キャンセルの動作は前のページのものを引き継ぐ）
        /// </summary>
        public void Init(Action current, Action next)
        {
            // Because complete is passed as null, this overload always disables Complete.
            Init(current, next, m_cancel, null);
        }

        /// <summary>
        /// ページの初期化
        /// </summary>
        /// <param name="current">このページを表示する動作（戻るの履歴に積む）</param>
        /// <param name="next">次へ（null なら押せない）</param>
        /// <param name="cancel">キャンセル（null なら押せない）</param>
        /// <param name="complete">完了（null なら押せない）</param>
        public void Init(Action current, Action next, Action cancel, Action complete)
        {
            // Clear removes every control from the panel, including caller-supplied ones, but only
            // the controls in m_ownControls are disposed.
            flpContent.Controls.Clear();
            foreach (Control c in m_ownControls)
                c.Dispose();
            m_ownControls.Clear();

            // While Back is running, or when current is null, the history is left unchanged.
            // Otherwise current is pushed unless it equals the last entry, and delegate equality
            // means the same method on the same target. Only the last entry is compared, so
            // visiting A, B and then A again yields three entries.
            if (!m_goingBack && current != null)
            {
                // Showing the same page again (e.g. after a failed test) does not add a step.
                if (m_history.Count == 0 || !m_history[m_history.Count - 1].Equals(current))
                    m_history.Add(current);
            }

            m_next = next;
            m_cancel = cancel;
            m_complete = complete;
            // For example, on the first page Count is 1 and Back is disabled; after a second
            // distinct page Count is 2 and Back is enabled.
            btnBack.Enabled = m_history.Count > 1;
            btnNext.Enabled = next != null;
            btnCancel.Enabled = cancel != null;
            btnComplete.Enabled = complete != null;
        }

        /// <summary>
        /// 本文を追加する
        /// </summary>
        public void AddControl(string text)
        {
            flpContent.Controls.Add(NewLabel(text));
        }

        /// <summary>
        /// 選択肢（説明と、押すと action を行うボタン）を追加する
        /// </summary>
        public void AddControl(string text, string buttonText, Action action)
        {
            FlowLayoutPanel row = new FlowLayoutPanel();
            row.FlowDirection = FlowDirection.TopDown;
            row.AutoSize = true;
            row.Margin = new Padding(0, 6, 0, 6);
            row.Controls.Add(NewLabel(text));
            Button btn = new Button();
            btn.Text = buttonText;
            btn.AutoSize = true;
            btn.MinimumSize = new Size(160, 28);
            btn.Margin = new Padding(16, 2, 0, 0);
            btn.Click += (s, e) => action();
            row.Controls.Add(btn);
            // The row, like the label that NewLabel made for it, is disposed at the next Init.
            m_ownControls.Add(row);
            flpContent.Controls.Add(row);
        }

        /// <summary>
        /// 任意のコントロールを追加する（ページを切り替えても破棄しない）
        /// </summary>
        public void AddControl(Control control)
        {
            flpContent.Controls.Add(control);
        }

        private Label NewLabel(string text)
        {
            Label lbl = new Label();
            lbl.Text = text;
            lbl.AutoSize = true;
            // Labels wrap at the control's width minus 40 px, but never narrower than 200 px; a
            // 480 px control gives 440. A height of 0 leaves the height unlimited, and the width
            // is fixed when the label is made.
            lbl.MaximumSize = new Size(Math.Max(200, this.Width - 40), 0);
            lbl.Margin = new Padding(0, 4, 0, 4);
            m_ownControls.Add(lbl);
            return lbl;
        }

        private void Back()
        {
            // With one entry or none there is no earlier page, so Back does nothing.
            if (m_history.Count <= 1)
                return;
            m_history.RemoveAt(m_history.Count - 1);
            m_goingBack = true;
            try
            {
                // Reruns the previous page's action, which is now the last entry; the finally
                // block clears the flag even if that action throws.
                m_history[m_history.Count - 1]();
            }
            finally
            {
                m_goingBack = false;
            }
            // The button state is set again here so it matches the shortened history even if the
            // rerun action does not call Init.
            btnBack.Enabled = m_history.Count > 1;
        }
    }
}
