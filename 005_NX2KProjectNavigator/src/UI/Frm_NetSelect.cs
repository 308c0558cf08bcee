/*
 * Dialog for choosing the PC network used to reach the NX2K. It wraps a UC_Network control and
 * re-raises that control's network-change and connect requests as its own events with the form as
 * sender. Each button either closes the dialog or raises an event for the owner to handle. The
 * owner reads the chosen settings through PCConf and can show the unconnected message. It can also
 * write to the log console and lock the controls while an operation runs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using NX_Fit_Lib.Network;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// NX2KとのEthernet通信の設定を行うフォームクラス
    /// </summary>
    public class Frm_NetSelect : Form
    {
        #region フィールド
        private System.ComponentModel.IContainer components = null;
        private UC_Network network;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnOpenWizard;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblUnconnect;
        private System.Windows.Forms.Button btnDetailConf;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel2;
        #endregion

        #region プロパティ
        /// <summary>
        /// 接続時の設定情報
        /// </summary>
        public PCIPConfig PCConf
        {
            get
            {
                // Read from the network control on every access, so the result reflects the user's
                // current choice.
                return network.PC_IPConfig;
            }
        }

        /// <summary>
        /// 「接続できません」表示有無
        /// </summary>
        public bool IsShowErrorMsg
        {
            // Write-only; the owner sets it to show or hide the red unconnected message.
            set
            {
                this.lblUnconnect.Visible = value;
            }
        }

        /// <summary>
        /// コンソールログ
        /// </summary>
        public RichTextBox Console
        {
            get
            {
                return this.network.Console;
            }
        }
        #endregion

        #region コンストラクタ(ウィザード用)
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_pcIP">PCIP設定</param>
        /// <param name="_pcNetList">PC通信可能ネットワーク一覧</param>
        public Frm_NetSelect(PCIPConfig _pcIP, List<PCIPConfig> _pcNetList)
        {
            InitializeComponent();

            // The events are invoked directly, so the owner must subscribe to UpdatePCNetworkList
            // and TryConnect before the network control raises its events.
            this.network.ChengedNetwork += (o, e) => this.UpdatePCNetworkList(this, new System.EventArgs());
            this.network.TryConnect += (o, e) => this.TryConnect(this, new System.EventArgs());

            // Runs before LockUI(false), which then recomputes the connect button from the network
            // count.
            this.Init(_pcIP, _pcNetList);

            //ウィザードボタンクリック時の動作
            this.btnOpenWizard.Click += (o, e) =>
            {
                // The dialog closes before OpenWizard is raised, so the owner's handler runs after
                // this form is already closed.
                this.Close();
                OpenWizard(this, new System.EventArgs());
            };

            //接続ボタンクリック時の動作
            this.btnConnect.Click += (o, e) =>
                {
                    this.ConnectToNX2K(this, new System.EventArgs());
                };

            //詳細ボタンクリック時の動作
            this.btnDetailConf.Click += (o, e) =>
                {
                    this.OpenDetailConf(this, new System.EventArgs());
                };
            //キャンセルボタンクリック時の動作
            this.btnCancel.Click += (o, e) =>
            {
                this.Close();
            };

            //エラーメッセージは非表示
            this.lblUnconnect.Visible = false;

            //UIのロックを解除する
            LockUI(false);
        }
        #endregion
        
        #region パブリック関数
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="_pcIP">PCIP設定</param>
        /// <param name="_pcNetList">PC通信可能ネットワーク一覧</param>
        public void Init(PCIPConfig _pcIP, List<PCIPConfig> _pcNetList)
        {
            this.network.Init(_pcIP, _pcNetList);
            //通信可能ネットワーク一覧が0件時は接続ボタンを押させない
            if (_pcNetList.Count <= 0)
            {
                // Only ever disables the button. A later Init with networks does not re-enable it;
                // LockUI does.
                btnConnect.Enabled = false;
            }
        }

        /// <summary>
        /// デバッグ用コンソールに文字列を出力する
        /// </summary>
        /// <param name="msg"></param>
        public void AddMessage(string msg)
        {
            this.network.AddMessage(msg);
        }

        /// <summary>
        /// selectWizardFormの使用中機能をロックする
        /// </summary>
        /// <param name="isLock">ロック状態</param>
        public void LockUI(bool isLock)
        {
            // Locking removes the close box and disables cancel, the network control, the wizard
            // button and the detail button.
            this.ControlBox = !isLock;
            this.btnCancel.Enabled = !isLock;
            this.network.Enabled = !isLock;
            // With no networks, connect stays disabled even when unlocked. For example,
            // LockUI(false) with NetworkCount 0 enables everything except connect.
            if (network.NetworkCount <= 0)
            {
                btnConnect.Enabled = false;
                network.Enabled = !isLock;
            }
            else
            {
                btnConnect.Enabled = !isLock;
            }
            
            this.btnOpenWizard.Enabled = !isLock;
            this.btnDetailConf.Enabled = !isLock;
        }
        #endregion

        #region イベント
        /// <summary>
        /// ウィザードを開くイベント
        /// </summary>
        public event System.EventHandler OpenWizard;

        /// <summary>
        /// 通信設定へ移るイベント
        /// </summary>
        public event System.EventHandler OpenDetailConf;

        /// <summary>
        /// NXiとの接続確認を開始する
        /// </summary>
        public event System.EventHandler ConnectToNX2K;

        /// <summary>
        /// ネットワーク接続を行う
        /// </summary>
        public event System.EventHandler TryConnect;

        /// <summary>
        /// PCネットワーク情報を更新する
        /// </summary>
        public event System.EventHandler UpdatePCNetworkList;
        #endregion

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
        /// Texts, sizes and layout come from localized resources. Fonts set to null make each
        /// control inherit the form's font.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_NetSelect));
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnOpenWizard = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblUnconnect = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.network = new UC_Network();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDetailConf = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConnect
            // 
            this.btnConnect.AccessibleDescription = null;
            this.btnConnect.AccessibleName = null;
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.BackgroundImage = null;
            this.btnConnect.Font = null;
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.UseVisualStyleBackColor = true;
            // 
            // btnOpenWizard
            // 
            this.btnOpenWizard.AccessibleDescription = null;
            this.btnOpenWizard.AccessibleName = null;
            resources.ApplyResources(this.btnOpenWizard, "btnOpenWizard");
            this.btnOpenWizard.BackgroundImage = null;
            this.btnOpenWizard.Font = null;
            this.btnOpenWizard.Name = "btnOpenWizard";
            this.btnOpenWizard.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AccessibleDescription = null;
            this.flowLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.BackgroundImage = null;
            this.flowLayoutPanel1.Controls.Add(this.lblUnconnect);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Font = null;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // lblUnconnect
            // 
            this.lblUnconnect.AccessibleDescription = null;
            this.lblUnconnect.AccessibleName = null;
            resources.ApplyResources(this.lblUnconnect, "lblUnconnect");
            this.lblUnconnect.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblUnconnect.Name = "lblUnconnect";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.network);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // network
            // 
            this.network.AccessibleDescription = null;
            this.network.AccessibleName = null;
            resources.ApplyResources(this.network, "network");
            this.network.BackgroundImage = null;
            this.network.Font = null;
            this.network.Name = "network";
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.btnConnect);
            this.panel2.Controls.Add(this.btnOpenWizard);
            this.panel2.Controls.Add(this.btnDetailConf);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // btnDetailConf
            // 
            this.btnDetailConf.AccessibleDescription = null;
            this.btnDetailConf.AccessibleName = null;
            resources.ApplyResources(this.btnDetailConf, "btnDetailConf");
            this.btnDetailConf.BackgroundImage = null;
            this.btnDetailConf.Font = null;
            this.btnDetailConf.Name = "btnDetailConf";
            this.btnDetailConf.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // Frm_NetSelect
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = null;
            this.Name = "Frm_NetSelect";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
