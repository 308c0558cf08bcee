/*
 * Shows the PC network selection and the units' IP address lists, and leaves all real work to its
 * owner through events: save, write new unit addresses, connection test, PC list refresh and
 * opening the wizard. The owner fills the form with Init and reads results with PCConf, Nx2kConf
 * and NewNx2kConf. In IP reconfigure mode, a second list for the new addresses and the write
 * button are added; otherwise ipNew and btnChange stay null, which several methods check. m_nx2k,
 * the copy taken by Init, fixes the unit count and supplies the unit IDs for every list read back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NX_Fit_Lib.Network;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ネットワーク詳細設定フォーム（PCのネットワーク選択、ユニットのIPアドレス一覧）。
    /// IP再設定モードでは、ユニットへ書き込む新しいIPアドレスの一覧と変更ボタンも表示する。
    /// </summary>
    public class Frm_NetConf : Form
    {
        private static class Msg
        {
            public const string ネットワーク設定 = "ネットワーク詳細設定";
            public const string ユニットのIPアドレス再設定 = "ユニットのIPアドレス再設定";
            public const string 現在のユニットのIPアドレス = "ユニットのIPアドレス（現在）";
            public const string 新しいユニットのIPアドレス = "ユニットの新しいIPアドレス";
            public const string 変更 = "ユニットへ書込";
            public const string 保存 = "保存";
            public const string ウィザード = "簡単設定";
            public const string 閉じる = "閉じる";
            public const string 設定を登録しました = "設定を登録しました";
        }

        private bool m_isShowNx2kIPReconfigure;
        /// <summary>
        /// Empty until Init, so reading the lists before Init yields empty arrays.
        /// </summary>
        private NX2KIPConfig[] m_nx2k = new NX2KIPConfig[0];
        private UC_Network network;
        private UC_IPBoxList ipNow;
        private UC_IPBoxList ipNew;
        private Button btnChange;
        private Button btnSave;
        private Button btnWizard;
        private Button btnClose;

        /// <summary>設定を保存する</summary>
        public event EventHandler SaveConfig;
        /// <summary>ユニットのIPアドレスを書き換える（Cancelで中止）</summary>
        public event CancelEventHandler ChengeNX2KConf;
        /// <summary>ユニットとの接続テスト</summary>
        public event EventHandler TryConnectToNX2K;
        /// <summary>PCネットワーク一覧を更新する</summary>
        public event EventHandler UpdatePCNetworkList;
        /// <summary>簡単設定（ウィザード）を開く</summary>
        public event EventHandler OpenWizard;

        public Frm_NetConf(bool isShowNx2kIPReconfigure)
        {
            m_isShowNx2kIPReconfigure = isShowNx2kIPReconfigure;

            this.Text = isShowNx2kIPReconfigure ? Msg.ユニットのIPアドレス再設定 : Msg.ネットワーク設定;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Font = UISettings.FONT_M;

            network = new UC_Network();
            network.Location = new Point(8, 8);
            this.Controls.Add(network);

            ipNow = new UC_IPBoxList();
            GroupBox grpNow = NewGroup(Msg.現在のユニットのIPアドレス, ipNow, network.Bottom + 8, 8);
            this.Controls.Add(grpNow);

            // Tracks the right edge of the last group so the buttons can be right-aligned under
            // it.
            int right = grpNow.Right;
            if (isShowNx2kIPReconfigure)
            {
                ipNew = new UC_IPBoxList();
                GroupBox grpNew = NewGroup(Msg.新しいユニットのIPアドレス, ipNew, grpNow.Top, grpNow.Right + 8);
                this.Controls.Add(grpNew);
                right = grpNew.Right;
            }

            int y = grpNow.Bottom + 8;
            // Buttons are laid out from the right edge in 104 px steps: close, then save, then the
            // write button; the wizard button sits at the left.
            btnClose = NewButton(Msg.閉じる, right - 100, y);
            btnClose.Click += (s, e) => this.Close();
            btnSave = NewButton(Msg.保存, right - 204, y);
            btnSave.Click += (s, e) =>
            {
                if (SaveConfig != null)
                    SaveConfig(this, EventArgs.Empty);
                // The message is shown whether or not anyone handles SaveConfig.
                network.AddMessage(Msg.設定を登録しました);
            };
            btnWizard = NewButton(Msg.ウィザード, 8, y);
            btnWizard.Click += (s, e) => { if (OpenWizard != null) OpenWizard(this, EventArgs.Empty); };
            if (isShowNx2kIPReconfigure)
            {
                btnChange = NewButton(Msg.変更, right - 308, y);
                btnChange.Click += (s, e) =>
                {
                    if (ChengeNX2KConf != null)
                        ChengeNX2KConf(this, new CancelEventArgs());
                };
            }

            // The window is as wide as the wider of the groups and the network control, plus an 8
            // px margin.
            this.ClientSize = new Size(Math.Max(right, network.Right) + 8, y + 38);

            // Child control events are re-raised with this form as the sender, as in Frm_NetSelect.
            network.TryConnect += (o, e) => { if (TryConnectToNX2K != null) TryConnectToNX2K(this, EventArgs.Empty); };
            network.ChengedNetwork += (o, e) => { if (UpdatePCNetworkList != null) UpdatePCNetworkList(this, EventArgs.Empty); };
        }

        /// <summary>
        /// The 25-unit address list scrolls inside a group of at most 320 px.
        /// </summary>
        private GroupBox NewGroup(string text, Control content, int top, int left)
        {
            GroupBox grp = new GroupBox();
            grp.Text = text;
            Panel scroll = new Panel();
            scroll.AutoScroll = true;
            // The width adds room for the vertical scroll bar so it does not cover the list, and
            // the height is capped at 320. For example, a 300 x 600 list with a 17 px scroll bar
            // gives a 319 x 320 panel and a 331 x 346 group.
            scroll.SetBounds(6, 18, content.Width + SystemInformation.VerticalScrollBarWidth + 2, Math.Min(content.Height, 320));
            content.Location = new Point(0, 0);
            scroll.Controls.Add(content);
            grp.Controls.Add(scroll);
            grp.SetBounds(left, top, scroll.Width + 12, scroll.Height + 26);
            return grp;
        }

        private Button NewButton(string text, int x, int y)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.SetBounds(x, y, 96, 28);
            this.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// PC設定、PCネットワーク一覧、ユニットのIP設定を表示する
        /// </summary>
        public void Init(PCIPConfig pc, List<PCIPConfig> pcNetList, NX2KIPConfig[] nx2k)
        {
            // 一覧のアダプタには保存済みのPCのIP設定を持たせる（PCNetController.GetPCIPSettings(ipconf) と同じ）
            if (pc != null)
                foreach (PCIPConfig p in pcNetList) { p.IPAdrsAsByteArray = (byte[])pc.IPAdrsAsByteArray.Clone(); p.Mask = (byte[])pc.Mask.Clone(); }
            // The adapters reach the network control after their address and mask arrays were
            // replaced by separate clones of pc's, so no two share an array; with a null pc they
            // go in unchanged.
            network.Init(pc, pcNetList);
            m_nx2k = new NX2KIPConfig[nx2k.Length];
            for (int i = 0; i < nx2k.Length; i++)
            {
                // The form keeps its own array of Clone results, with UnitID assigned explicitly
                // after each Clone.
                m_nx2k[i] = nx2k[i].Clone();
                m_nx2k[i].UnitID = nx2k[i].UnitID;
            }
            // Both lists start from the same values, so the new addresses begin equal to the
            // current ones.
            ipNow.Config(m_nx2k);
            if (ipNew != null)
                ipNew.Config(m_nx2k);
        }

        /// <summary>
        /// ネットワーク確認コンソール
        /// </summary>
        public RichTextBox Console
        {
            get { return network.Console; }
        }

        /// <summary>
        /// 選択中のPCネットワーク設定
        /// </summary>
        public PCIPConfig PCConf
        {
            get { return network.PC_IPConfig; }
        }

        /// <summary>
        /// 処理中の操作をロックする
        /// </summary>
        public void LockUI(bool isLock)
        {
            this.ControlBox = !isLock;
            network.Enabled = !isLock;
            ipNow.Enabled = !isLock;
            // The reconfigure-only controls exist only in that mode, hence the null checks.
            if (ipNew != null) ipNew.Enabled = !isLock;
            if (btnChange != null) btnChange.Enabled = !isLock;
            btnSave.Enabled = !isLock;
            btnWizard.Enabled = !isLock;
            btnClose.Enabled = !isLock;
        }

        /// <summary>
        /// 画面のユニットIP設定（現在）
        /// </summary>
        public NX2KIPConfig[] Nx2kConf()
        {
            return ReadList(ipNow);
        }

        /// <summary>
        /// 画面のユニットIP設定（新しい値）。再設定モードでなければ現在の値
        /// </summary>
        public NX2KIPConfig[] NewNx2kConf()
        {
            // Outside reconfigure mode the new values are the current list, so callers can use one
            // path for both modes.
            return ReadList(ipNew != null ? ipNew : ipNow);
        }

        /// <summary>
        /// 書き換えに成功した新しいIPアドレスを現在の値に反映する（IPアドレスの書込みはサブネットマスクも運ぶ）
        /// </summary>
        public void UpdateNowNX2KIP()
        {
            // Outside reconfigure mode there is nothing to copy.
            if (ipNew == null) return;
            for (int i = 0; i < m_nx2k.Length; i++)
                ipNow.IPAddress(i, ipNew.IPAddress(i));
            UpdateNowNX2KMask();
        }

        /// <summary>
        /// 書き換えに成功した新しいサブネットマスクを現在の値に反映する
        /// </summary>
        public void UpdateNowNX2KMask()
        {
            if (ipNew == null) return;
            for (int i = 0; i < m_nx2k.Length; i++)
                ipNow.Mask(i, ipNew.Mask(i));
        }

        /// <summary>
        /// Unit ID and port stay those given to Init; only address and mask come from the screen.
        /// </summary>
        private NX2KIPConfig[] ReadList(UC_IPBoxList list)
        {
            // The result has one entry per unit given to Init.
            NX2KIPConfig[] conf = new NX2KIPConfig[m_nx2k.Length];
            for (int i = 0; i < conf.Length; i++)
            {
                conf[i] = m_nx2k[i].Clone();
                conf[i].UnitID = m_nx2k[i].UnitID;
                conf[i].IPAdrsAsByteArray = list.IPAddress(i);
                conf[i].Mask = list.Mask(i);
            }
            return conf;
        }
    }
}
