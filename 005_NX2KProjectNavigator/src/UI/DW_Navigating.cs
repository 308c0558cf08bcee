/*
 * A navigation window that lists the work steps as buttons from top to bottom. Each button raises
 * its own public event with the window as sender, and the subscriber decides what the step does.
 * Closing only hides the window, so the same instance and its subscriptions survive until it is
 * shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ナビゲーション（作業手順）ウィンドウ。
    /// プロジェクト作成からデバッグ実行までの手順をボタンで並べ、押された手順のイベントを通知する。
    /// </summary>
    public class DW_Navigating : DW_Base_Tool
    {
        /// <summary>
        /// Button captions; the numbers are part of the text, and 開く carries no number because it
        /// sits under step 1 as its alternative.
        /// </summary>
        private static class Msg
        {
            public const string ナビゲーション = "ナビゲーション";
            public const string 新規作成 = "1. プロジェクトの新規作成";
            public const string 開く = "　 または プロジェクトを開く";
            public const string 初期設定 = "2. 初期設定";
            public const string フローチャート = "3. フローチャートの作成";
            public const string コンパイル = "4. コンパイル";
            public const string 接続 = "5. ユニットに接続";
            public const string ダウンロード = "6. ダウンロード";
            public const string 実行 = "7. 実行";
        }

        /// <summary>新規作成</summary>
        public event EventHandler evhNewProject;
        /// <summary>プロジェクトを開く</summary>
        public event EventHandler evhOpenProject;
        /// <summary>初期設定</summary>
        public event EventHandler evhInitSetting;
        /// <summary>フローチャート</summary>
        public event EventHandler evhFlowchart;
        /// <summary>コンパイル</summary>
        public event EventHandler evhCompil;
        /// <summary>ユニット接続</summary>
        public event EventHandler evhConnectNX2k;
        /// <summary>ダウンロード</summary>
        public event EventHandler evhDownLoad;
        /// <summary>デバッグ実行</summary>
        public event EventHandler evhDebugRun;

        /// <summary>
        /// A top-down panel without wrapping puts the buttons in one column and scrolls when the
        /// window is too short.
        /// </summary>
        private FlowLayoutPanel flpSteps;

        public DW_Navigating()
        {
            this.Text = Msg.ナビゲーション;
            this.TabText = Msg.ナビゲーション;
            this.ClientSize = new Size(200, 420);

            flpSteps = new FlowLayoutPanel();
            flpSteps.Dock = DockStyle.Fill;
            flpSteps.FlowDirection = FlowDirection.TopDown;
            flpSteps.WrapContents = false;
            flpSteps.AutoScroll = true;
            flpSteps.Padding = new Padding(6);
            this.Controls.Add(flpSteps);

            // Each button raises its own event; the handler decides whether the step can run now.
            AddStep(Msg.新規作成, (s, e) => Raise(evhNewProject, e));
            // The lambdas read the event field at click time, so subscribers added after
            // construction are still called.
            AddStep(Msg.開く, (s, e) => Raise(evhOpenProject, e));
            AddStep(Msg.初期設定, (s, e) => Raise(evhInitSetting, e));
            AddStep(Msg.フローチャート, (s, e) => Raise(evhFlowchart, e));
            AddStep(Msg.コンパイル, (s, e) => Raise(evhCompil, e));
            AddStep(Msg.接続, (s, e) => Raise(evhConnectNX2k, e));
            AddStep(Msg.ダウンロード, (s, e) => Raise(evhDownLoad, e));
            AddStep(Msg.実行, (s, e) => Raise(evhDebugRun, e));

            this.FormClosing += new FormClosingEventHandler(this.DW_Navigating_FormClosing);
        }

        /// <summary>
        /// Buttons appear in the order of the calls, each 180x36 px with a 10 px gap below.
        /// </summary>
        private void AddStep(string text, EventHandler click)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.TextAlign = ContentAlignment.MiddleLeft;
            btn.Font = UISettings.FONT_M;
            btn.Size = new Size(180, 36);
            btn.Margin = new Padding(0, 0, 0, 10);
            btn.UseVisualStyleBackColor = true;
            btn.Click += click;
            flpSteps.Controls.Add(btn);
        }

        /// <summary>
        /// An event with no subscribers is skipped, so a click then does nothing.
        /// </summary>
        private void Raise(EventHandler handler, EventArgs e)
        {
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// 閉じる操作は非表示にする（同じインスタンスを再表示する）
        /// </summary>
        private void DW_Navigating_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling and hiding keeps the form object alive, so it can be shown again with its
            // state intact.
            e.Cancel = true;
            this.Hide();
        }
    }
}
