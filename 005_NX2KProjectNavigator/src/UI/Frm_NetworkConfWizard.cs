/*
 * Guides the user through cable, lamp, reset and connection-test steps inside one wizard window
 * whose whole area is a single UC_NetConfWizard control. Each step method sets the window title,
 * calls uc.Init with actions, then adds text and choice entries that lead to other step methods,
 * so the flow is a graph of methods rather than a stored index. An embedded UC_Network is shown in
 * the NetworkConfig step. Its TryConnect and ChengedNetwork events are re-raised from this form,
 * and the public SuccesToConnect and FailToConnect move the wizard on after a test. Several events
 * are raised without null checks, so owners must subscribe before those paths run.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Collections.Generic;
using NX_Fit_Lib.Network;

namespace NX2K_Project_Navigator.UI
{
    public partial class Frm_NetworkConfWizard : Form
    {
        /// <summary>
        /// One control hosts every step; each step rebuilds its contents through Init followed by
        /// AddControl calls.
        /// </summary>
        UC_NetConfWizard uc = new UC_NetConfWizard();

        /// <summary>
        /// Created once and reused every time NetworkConfig shows it. PCConf, PCConfList, Init,
        /// AddMessage and Console all forward to this instance, even while a different step is on
        /// screen.
        /// </summary>
        UC_Network network = new UC_Network();

        private static class Msg
        {
            public const string ケーブル接続の確認 = "ケーブル接続の確認";
            public const string ユニットとパソコンのネットワークケーブルが接続されていることを確認して下さい = "ユニットとパソコンのネットワークケーブルが接続されていることを確認して下さい。";

            public const string LEDの確認 = "LEDの確認";
            public const string ユニットのマスタボードにある緑のRDYランプは点灯していますか = "ユニットのマスタボードにある緑のRDYランプは点灯していますか？";

            public const string 緑のRDYランプが点灯している = "緑のRDYランプが点灯している";
            public const string 接続テストへ = "接続テストへ";

            public const string 赤のALMランプが点灯している = "赤のALMランプが点灯している";
            public const string ユニットのリセットへ = "ユニットのリセットへ";

            public const string ユニットのリセット = "ユニットのリセット";
            public const string ユニットを再起動して3分経過しても赤のALMランプが点灯していますか = "ユニットを再起動して、3分経過しても赤のALMランプが点灯していますか？";

            public const string 緑のRDYランプが点灯した = "緑のRDYランプが点灯した";
            public const string ネットワークの選択と接続テストへ = "ネットワークの選択と接続テストへ";

            public const string プロジェクトリセットへ = "プロジェクトリセットへ";


            public const string プロジェクトのリセット = "プロジェクトのリセット";
            public const string ユニット内のプロジェクトデータをリセットします = "ユニット内のプロジェクトデータをリセットします。";
            public const string プロジェクトリセットを実行するとユニットにダウンロードされたプロジェクトデータが消えます = "※プロジェクトリセットを実行すると、ユニットにダウンロードされたプロジェクトデータが消えます。";
            public const string 元の状態に戻すにはリセット後に再度プロジェクトをダウンロードする必要があります = "元の状態に戻すには、リセット後に再度プロジェクトをダウンロードする必要があります。";
            public const string ディップスイッチの状態をメモして下さい = "ディップスイッチの状態をメモして下さい。";
            public const string その後ユニットの電源をOFFにして下さい = "その後ユニットの電源をOFFにして下さい。";

            public const string ディップスイッチをすべてONにして電源を投入します = "ディップスイッチをすべてONにして、電源を投入します。";
            public const string RDYランプが点灯消灯しその後ALMランプが点灯EMGランプが点滅の状態になるまで待ちます = "RDYランプが点灯→消灯し、その後ALMランプが点灯・EMGランプが点滅の状態になるまで待ちます。";

            public const string 電源を切りディップスイッチの値をメモしておいた状態に戻します = "電源を切り、ディップスイッチの値をメモしておいた状態に戻します。";

            public const string 再度電源を投入しRDYランプが点灯したらプロジェクトリセットが完了です = "再度電源を投入し、RDYランプが点灯したらプロジェクトリセットが完了です。";
            public const string RDYランプが点灯したら接続テストを行なって下さい = "RDYランプが点灯したら接続テストを行なって下さい。";
            public const string RDYランプが点灯しない場合はもう一度プロジェクトリセットを行なって下さい = "RDYランプが点灯しない場合はもう一度プロジェクトリセットを行なって下さい。";

            public const string ネットワーク設定の初期化 = "ネットワーク設定の初期化";
            public const string ユニットと接続できないまたはユニットのIPアドレスがわからない場合ユニットとパソコンのIP設定を初期設定にリセットします = "ユニットと接続できない、またはユニットのIPアドレスがわからない場合、ユニットとパソコンのIP設定を初期設定にリセットします。";
            public const string まずユニットのマスタボード横のディップスイッチの状態をメモして下さい = "まずユニットのマスタボード横のディップスイッチの状態をメモして下さい。";

            public const string ユニット横にあるディップスイッチの2以外のスイッチをすべてONにします = "ユニット横にあるディップスイッチの2以外のスイッチをすべてONにします。";
            public const string その後電源を投入しEMGランプが点滅したことを確認して下さい = "その後電源を投入し、EMGランプが点滅したことを確認して下さい。";

            public const string ユニットの電源を切りディップスイッチの値をメモしておいたの状態に戻します = "ユニットの電源を切り、ディップスイッチの値をメモしておいたの状態に戻します。";

            public const string ユニットの電源を入れ緑のRDYランプが点灯すればユニットのネットワーク設定情報のリセットが完了です = "ユニットの電源を入れ、緑のRDYランプが点灯すれば、ユニットのネットワーク設定情報のリセットが完了です。";
            public const string 次にパソコン側のネットワーク設定を初期化します = "次に、パソコン側のネットワーク設定を初期化します。";

            public const string パソコン側のネットワーク設定を初期化する = "パソコン側のネットワーク設定を初期化する";

            public const string パソコン側のネットワーク設定を初期化しました = "パソコン側のネットワーク設定を初期化しました。";
            public const string 再度ネットワーク設定からユニットとの接続テストを試して下さい = "再度ネットワーク設定からユニットとの接続テストを試して下さい。";

            public const string ネットワークの選択と接続テスト = "ネットワークの選択と接続テスト";
            public const string ユニットとの通信で利用するPCのネットワークアダプタを選択しユニットとの接続テストを試して下さい = "ユニットとの通信で利用するPCのネットワークアダプタを選択し、ユニットとの接続テストを試して下さい";

            public const string 接続テストに成功しました = "接続テストに成功しました";
            public const string ユニットに接続しますか = "ユニットに接続しますか？";
            public const string 接続テスト成功 = "接続テスト成功";

            public const string ネットワーク設定 = "ネットワーク設定";
            public const string 接続テストに失敗しました = "接続テストに失敗しました。";
            public const string 違うネットワークから接続を試す = "・違うネットワークから接続を試す";
            public const string ネットワーク選択へ戻る = "ネットワーク選択へ戻る";
            public const string ネットワーク設定を初期化する = "・ネットワーク設定を初期化する";
            public const string 詳細設定画面で設定する上級者向け = "・詳細設定画面で設定する。(上級者向け) ";
            public const string 詳細設定画面を開く = "詳細設定画面を開く";

            public const string ネットワーク設定完了 = "ネットワーク設定完了";
            public const string 設定を完了しました = "設定を完了しました。";
            public const string ネットワーク簡単設定を終了します = "ネットワーク簡単設定を終了します。";
        }

        /// <summary>
        /// These events are invoked directly with no null check, so each needs a handler before it
        /// fires. TryConnect and ChengedNetwork fire when network raises its own events, and
        /// ConnectToNX2K fires when Yes is chosen in SuccesToConnect.
        /// </summary>
        public event EventHandler TryConnect;
        public event EventHandler ChengedNetwork;
        public event EventHandler ConnectToNX2K;

        /// <summary>
        /// The order matters: resources are applied first, then uc is docked and added, the network
        /// events are forwarded, the UI is unlocked, and CheckCable draws the first step.
        /// </summary>
        public Frm_NetworkConfWizard()
        {
            InitializeComponent();

            uc.Dock = DockStyle.Fill;
            Controls.Add(uc);

            network.TryConnect += (a, b) =>
                {
                    // The original sender and arguments are dropped, so subscribers receive the
                    // wizard itself as sender.
                    TryConnect(this, new EventArgs());
                };

            network.ChengedNetwork += (a, b) =>
            {
                ChengedNetwork(this, new EventArgs());
            };

            LockUI(false);
            CheckCable();
        }

        /// <summary>
        /// These are raised directly as well. OpenDetailConfig fires from FailToConnect's
        /// detail-settings choice, and ResetPCNetConfig fires on entering NetworkReset5.
        /// </summary>
        public event EventHandler OpenDetailConfig;
        public event EventHandler ResetPCNetConfig;

        /// <summary>
        /// This can be null; NetworkReset5 checks it before calling Reset.
        /// </summary>
        public PCIPConfig PCConf
        { get { return network.PC_IPConfig; } }

        /// <summary>
        /// Write-only; it passes null as the current configuration, so use Init to supply both
        /// values.
        /// </summary>
        public List<PCIPConfig> PCConfList
        { set { network.Init(null, value); } }

        public void Init(PCIPConfig pcConf, List<PCIPConfig> pcConflist)
        {
            network.Init(pcConf, pcConflist);
        }

        private void Cancel()
        {
            Close();
        }

        /// <summary>
        /// true hides the title-bar control box and disables the whole step area; false restores
        /// both. The constructor calls it with false.
        /// </summary>
        public void LockUI(bool isLock)
        {
            ControlBox = !isLock;
            uc.Enabled = !isLock;
        }

        /// <summary>
        /// Closes the wizard; End hands this to uc.Init as both its first and its fourth action.
        /// </summary>
        public void Complete()
        {
            Close();
            return;
        }

        /// <summary>
        /// Wraps the event in a method so it can be passed as an Action to uc.AddControl.
        /// </summary>
        private void OpenDetailConfig_()
        {
            OpenDetailConfig(this, new EventArgs());
        }

        /// <summary>
        /// Messages go to network even while another step is displayed.
        /// </summary>
        public void AddMessage(string msg)
        {
            network.AddMessage(msg);
        }

        /// <summary>
        /// This is the first step. Its second Init action is CheckLED, and Cancel is passed as the
        /// third action, as NetworkConfig, FailToConnect and End also do.
        /// </summary>
        private void CheckCable()
        {
            this.Text = Msg.ケーブル接続の確認;
            uc.Init(new Action(CheckCable), new Action(CheckLED), new Action(Cancel), null);
            uc.AddControl(Msg.ユニットとパソコンのネットワークケーブルが接続されていることを確認して下さい);
        }

        /// <summary>
        /// No next-step action is given; the two choices branch to NetworkConfig when the ready
        /// lamp is lit or to UnitReset when the alarm lamp is lit.
        /// </summary>
        private void CheckLED()
        {
            this.Text = Msg.LEDの確認;
            uc.Init(new Action(CheckLED), null);
            uc.AddControl(Msg.ユニットのマスタボードにある緑のRDYランプは点灯していますか);
            uc.AddControl(Msg.緑のRDYランプが点灯している, Msg.接続テストへ, new Action(NetworkConfig));
            uc.AddControl(Msg.赤のALMランプが点灯している, Msg.ユニットのリセットへ, new Action(UnitReset));
        }

        /// <summary>
        /// Branches to NetworkConfig if the unit recovers, or to the start of the project-reset
        /// sequence if it does not.
        /// </summary>
        private void UnitReset()
        {
            this.Text = Msg.ユニットのリセット;
            uc.Init(new Action(UnitReset), null);
            uc.AddControl(Msg.ユニットを再起動して3分経過しても赤のALMランプが点灯していますか);
            uc.AddControl(Msg.緑のRDYランプが点灯した, Msg.ネットワークの選択と接続テストへ, new Action(NetworkConfig));
            uc.AddControl(Msg.赤のALMランプが点灯している, Msg.プロジェクトリセットへ, new Action(ProjectReset1));
        }

        /// <summary>
        /// ProjectReset1 to ProjectReset4 each pass the following step as the second Init action,
        /// and the titles count from (1/5) to (5/5). ProjectReset5 passes null and offers choices
        /// instead.
        /// </summary>
        private void ProjectReset1()
        {
            this.Text = Msg.プロジェクトのリセット + "(1/5)";
            uc.Init(new Action(ProjectReset1), new Action(ProjectReset2));
            string s = string.Empty;
            // The message is built as one string, with a blank line between the introduction and
            // the warning.
            s += Msg.ユニット内のプロジェクトデータをリセットします + Environment.NewLine;
            s += Environment.NewLine;
            s += Msg.プロジェクトリセットを実行するとユニットにダウンロードされたプロジェクトデータが消えます + Environment.NewLine;
            s += Msg.元の状態に戻すにはリセット後に再度プロジェクトをダウンロードする必要があります;
            uc.AddControl(s);
        }

        private void ProjectReset2()
        {
            this.Text = Msg.プロジェクトのリセット + "(2/5)";
            uc.Init(new Action(ProjectReset2), new Action(ProjectReset3));
            string s = string.Empty;
            s += Msg.ディップスイッチの状態をメモして下さい + Environment.NewLine;
            s += Msg.その後ユニットの電源をOFFにして下さい;
            uc.AddControl(s);
        }

        private void ProjectReset3()
        {
            this.Text = Msg.プロジェクトのリセット + "(3/5)";
            uc.Init(new Action(ProjectReset3), new Action(ProjectReset4));
            // The two instructions are joined with no line break between them.
            string s = Msg.ディップスイッチをすべてONにして電源を投入します;
            s += Msg.RDYランプが点灯消灯しその後ALMランプが点灯EMGランプが点滅の状態になるまで待ちます;
            uc.AddControl(s);
        }

        private void ProjectReset4()
        {
            this.Text = Msg.プロジェクトのリセット + "(4/5)";
            uc.Init(new Action(ProjectReset4), new Action(ProjectReset5));
            uc.AddControl(Msg.電源を切りディップスイッチの値をメモしておいた状態に戻します);
        }

        private void ProjectReset5()
        {
            this.Text = Msg.プロジェクトのリセット + "(5/5)";
            uc.Init(new Action(ProjectReset5), null);
            uc.AddControl(Msg.再度電源を投入しRDYランプが点灯したらプロジェクトリセットが完了です);
            uc.AddControl(Msg.RDYランプが点灯したら接続テストを行なって下さい, Msg.接続テストへ, new Action(NetworkConfig));
            // This choice returns to ProjectReset1, so all five steps repeat from the start.
            uc.AddControl(Msg.RDYランプが点灯しない場合はもう一度プロジェクトリセットを行なって下さい, Msg.プロジェクトリセットへ, new Action(ProjectReset1));
        }

        /// <summary>
        /// This sequence is entered only from FailToConnect's reset choice. Steps 1 to 3 chain
        /// through the second Init action, while step 4 passes null.
        /// </summary>
        private void NetworkReset1()
        {
            this.Text = Msg.ネットワーク設定の初期化 + "(1/5)";
            uc.Init(new Action(NetworkReset1), new Action(NetworkReset2));
            string s = string.Empty;
            s += Msg.ユニットと接続できないまたはユニットのIPアドレスがわからない場合ユニットとパソコンのIP設定を初期設定にリセットします + Environment.NewLine;
            s += Environment.NewLine;
            s += Msg.まずユニットのマスタボード横のディップスイッチの状態をメモして下さい + Environment.NewLine;
            s += Msg.その後ユニットの電源をOFFにして下さい;
            uc.AddControl(s);
        }

        private void NetworkReset2()
        {
            this.Text = Msg.ネットワーク設定の初期化 + "(2/5)";
            uc.Init(new Action(NetworkReset2), new Action(NetworkReset3));
            string s = string.Empty;
            s += Msg.ユニット横にあるディップスイッチの2以外のスイッチをすべてONにします + Environment.NewLine;
            s += Msg.その後電源を投入しEMGランプが点滅したことを確認して下さい;
            uc.AddControl(s);
        }

        private void NetworkReset3()
        {
            this.Text = Msg.ネットワーク設定の初期化 + "(3/5)";
            uc.Init(new Action(NetworkReset3), new Action(NetworkReset4));
            string s = string.Empty;
            s += Msg.ユニットの電源を切りディップスイッチの値をメモしておいたの状態に戻します;
            uc.AddControl(s);
        }

        private void NetworkReset4()
        {
            this.Text = Msg.ネットワーク設定の初期化 + "(4/5)";
            uc.Init(new Action(NetworkReset4), null);
            string s = string.Empty;
            s += Msg.ユニットの電源を入れ緑のRDYランプが点灯すればユニットのネットワーク設定情報のリセットが完了です;
            s += Msg.次にパソコン側のネットワーク設定を初期化します;
            // NetworkReset5 is reached only through this choice, so its side effects run only when
            // the user picks it explicitly.
            uc.AddControl(s, Msg.パソコン側のネットワーク設定を初期化する, new Action(NetworkReset5));
        }

        /// <summary>
        /// The order is fixed: ResetPCNetConfig is raised first, then the selected PC configuration
        /// is reset if one exists. Only after that is the page drawn, offering a return to
        /// NetworkConfig.
        /// </summary>
        private void NetworkReset5()
        {
            ResetPCNetConfig(this, new EventArgs());
            if (PCConf != null) { PCConf.Reset(); };
            this.Text = Msg.ネットワーク設定の初期化 + "(5/5)";
            uc.Init(new Action(NetworkReset5), null);
            string s = string.Empty;
            s += Msg.パソコン側のネットワーク設定を初期化しました + Environment.NewLine;
            s += Msg.再度ネットワーク設定からユニットとの接続テストを試して下さい;
            uc.AddControl(s, Msg.接続テストへ, new Action(NetworkConfig));
        }

        /// <summary>
        /// The instruction text is added ahead of the shared network control. The connection test
        /// itself starts from network's TryConnect event, which is re-raised to the owner.
        /// </summary>
        private void NetworkConfig()
        {
            this.Text = Msg.ネットワークの選択と接続テスト;
            uc.Init(new Action(NetworkConfig), null, new Action(Cancel), null);
            uc.AddControl(" " + Msg.ユニットとの通信で利用するPCのネットワークアダプタを選択しユニットとの接続テストを試して下さい);
            uc.AddControl(network);
        }

        /// <summary>
        /// Yes raises ConnectToNX2K and returns without changing the displayed step. No moves to
        /// End. Cancel leaves the current step as it is.
        /// </summary>
        public void SuccesToConnect()
        {
            string msg = Msg.接続テストに成功しました + Environment.NewLine;
            msg += Msg.ユニットに接続しますか;
            DialogResult result = MessageBox.Show(msg, Msg.接続テスト成功, MessageBoxButtons.YesNoCancel);

            switch (result)
            {
                case DialogResult.Yes:
                    ConnectToNX2K(this, new EventArgs());
                    return;

                case DialogResult.No:
                    End();
                    break;

                case DialogResult.Cancel:
                    break;
            }
        }

        /// <summary>
        /// Offers three recovery routes: choosing another network (NetworkConfig), initialising
        /// settings (NetworkReset1), or opening the detail settings through OpenDetailConfig_.
        /// </summary>
        public void FailToConnect()
        {
            this.Text = Msg.ネットワーク設定;
            uc.Init(new Action(FailToConnect), null, new Action(Cancel), null);
            string s = Msg.接続テストに失敗しました + Environment.NewLine;
            uc.AddControl(s);
            uc.AddControl(Msg.違うネットワークから接続を試す, Msg.ネットワーク選択へ戻る, new Action(NetworkConfig));
            uc.AddControl(Msg.ネットワーク設定を初期化する, Msg.ネットワーク設定の初期化, new Action(NetworkReset1));
            uc.AddControl(Msg.詳細設定画面で設定する上級者向け, Msg.詳細設定画面を開く, new Action(OpenDetailConfig_));
        }

        /// <summary>
        /// Unlike the other steps, this passes Complete rather than itself as the first action,
        /// with Cancel third and Complete again fourth. Only the closing sentence is added to the
        /// page.
        /// </summary>
        public void End()
        {
            this.Text = Msg.ネットワーク設定完了;
            uc.Init(new Action(Complete), null, new Action(Cancel), new Action(Complete));
            string s = Msg.設定を完了しました + Environment.NewLine;
            uc.AddControl(Msg.ネットワーク簡単設定を終了します);
        }

        /// <summary>
        /// Exposes network's RichTextBox so the owner can write to or read the same console that
        /// AddMessage feeds.
        /// </summary>
        public RichTextBox Console { get { return network.Console; } }



    }
}
