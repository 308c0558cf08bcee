/*
 * Shows a fixed guide text that explains the setup steps in the initial-setting window, with a
 * close button; Esc also closes it through CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 初期設定の手順案内。ナビゲーションの「初期設定」から開き、初期設定ウィンドウでの操作を説明する。
    /// </summary>
    public class Frm_InitSettingNavi : Form
    {
        private static class Msg
        {
            public const string 初期設定 = "初期設定";
            public const string 説明 =
                "点滅している「初期設定」ウィンドウで、ユニットとボードの構成を設定します。\r\n\r\n" +
                "・ユニットを接続している場合は［デバッグ］→［ボードデータ取得］で構成を取り込めます。\r\n" +
                "・ツリーのユニットを右クリックしてボードを追加し、ボードをダブルクリックして設定を編集します。\r\n" +
                "・設定画面の［登録］ボタンで設定がプロジェクトに反映されます。";
            public const string 閉じる = "閉じる";
        }

        public Frm_InitSettingNavi()
        {
            this.Text = Msg.初期設定;
            // A tool window has a small title bar and no maximise or minimise buttons.
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = UISettings.FONT_M;
            this.ClientSize = new Size(420, 170);

            Label lbl = new Label();
            lbl.Text = Msg.説明;
            // The label has a fixed size without AutoSize, so the guide wraps inside 396 by 110
            // pixels.
            lbl.SetBounds(12, 12, 396, 110);

            Button btnClose = new Button();
            btnClose.Text = Msg.閉じる;
            btnClose.SetBounds(318, 132, 90, 26);
            btnClose.Click += (s, e) => this.Close();

            this.Controls.Add(lbl);
            this.Controls.Add(btnClose);
            this.CancelButton = btnClose;
        }
    }
}
