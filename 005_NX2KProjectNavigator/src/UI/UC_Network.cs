/*
 * A user control for choosing the PC network adapter. It has a combo box of PCIPConfig entries, a
 * button that raises TryConnect, and a read-only text box that logs messages. Init fills the combo
 * from a list and preselects a remembered entry, and PC_IPConfig returns the current choice.
 * Clicking the combo raises ChengedNetwork, and AddMessage appends text and pumps the message loop
 * so the log shows while long work runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NX_Fit_Lib.Network;
using System.Net.NetworkInformation;


namespace NX2K_Project_Navigator.UI
{
    public class UC_Network : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private CC_lbl cC_lbl1;
        private System.Windows.Forms.Label lblNIC;
        private CC_CmbBox cbNetworkList;
        private System.Windows.Forms.Button btnTryConnect;
        public System.Windows.Forms.RichTextBox Console;

        public UC_Network()
        {
            InitializeComponent();

            EventInit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Network));
            this.lblNIC = new System.Windows.Forms.Label();
            this.btnTryConnect = new System.Windows.Forms.Button();
            this.Console = new System.Windows.Forms.RichTextBox();
            this.cbNetworkList = new NX2K_Project_Navigator.UI.CC_CmbBox();
            this.cC_lbl1 = new NX2K_Project_Navigator.UI.CC_lbl();
            this.SuspendLayout();
            // lblNIC
            resources.ApplyResources(this.lblNIC, "lblNIC");
            this.lblNIC.Name = "lblNIC";
            // btnTryConnect
            resources.ApplyResources(this.btnTryConnect, "btnTryConnect");
            this.btnTryConnect.Name = "btnTryConnect";
            this.btnTryConnect.TabStop = false;
            this.btnTryConnect.UseVisualStyleBackColor = true;
            // Console
            this.Console.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Console, "Console");
            this.Console.Name = "Console";
            this.Console.ReadOnly = true;
            // cbNetworkList
            this.cbNetworkList.BackColor = System.Drawing.Color.White;
            this.cbNetworkList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbNetworkList, "cbNetworkList");
            this.cbNetworkList.FormattingEnabled = true;
            this.cbNetworkList.Name = "cbNetworkList";
            // cC_lbl1
            resources.ApplyResources(this.cC_lbl1, "cC_lbl1");
            this.cC_lbl1.ForeColor = System.Drawing.Color.Black;
            this.cC_lbl1.Name = "cC_lbl1";
            // UC_Network
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Console);
            this.Controls.Add(this.lblNIC);
            this.Controls.Add(this.cbNetworkList);
            this.Controls.Add(this.btnTryConnect);
            this.Controls.Add(this.cC_lbl1);
            this.Name = "UC_Network";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //試行ボタンが押された
        public event EventHandler TryConnect;

        //その他でネットワークが変更された
        public event EventHandler ChengedNetwork;
        

        public PCIPConfig PC_IPConfig
        {
            get
            {
                // Null when nothing is selected; the cast holds because only PCIPConfig items are
                // added, through NetworkList.
                return (PCIPConfig)this.cbNetworkList.SelectedItem;
            }
        }

        public List<PCIPConfig> NetworkList
        {
            set
            {
                // Clearing also clears the selection, so the check below picks the first item
                // whenever the new list is non-empty.
                this.cbNetworkList.Items.Clear();

                foreach (PCIPConfig p in value)
                {
                    this.cbNetworkList.Items.Add(p);
                }

                if (this.cbNetworkList.SelectedItem == null && this.cbNetworkList.Items.Count > 0)
                    this.cbNetworkList.SelectedIndex = 0;
                
            }

            
        }

        public int NetworkCount
        {
            get { return this.cbNetworkList.Items.Count; }
        }

        /// <summary>
        /// Hides Control.Enabled with new, so only the combo box is switched, and code reaching
        /// this control through a Control reference still gets the base property.
        /// </summary>
        public new bool Enabled
        {
            get{
                return this.cbNetworkList.Enabled;
            }
            set
            {
                this.cbNetworkList.Enabled = value;
            }  
        }

        /// <summary>
        /// Called once from the constructor. The handlers raise TryConnect and ChengedNetwork
        /// without a null check, so both events need subscribers before the user clicks.
        /// </summary>
        private void EventInit()
        {
            //試行ボタンが押された
            btnTryConnect.Click += (a, b) => { this.TryConnect(this, new EventArgs()); };
                        
            //コンボボックスの項目が選択されている それ以外の処理をする場合はデリゲート使用
            cbNetworkList.Click += (a, b) => { ChengedNetwork(this, new EventArgs()); };
            // This second handler disables the try button when the combo has no selection; nothing
            // here enables it again.
            cbNetworkList.Click += (a, b) => 
            {
                if (this.PC_IPConfig == null)
                {
                    this.btnTryConnect.Enabled = false;
                }
            };
        }

        public void Init(PCIPConfig _pcIP,List<PCIPConfig> _pcNetList)
        {
            string msg;
            // With an empty list the button is disabled, the screen repainted and a hint logged,
            // and the combo is left as it was.
            if (_pcNetList.Count <= 0)
            {
                this.btnTryConnect.Enabled = false;
                Application.DoEvents();
                this.Refresh();

                msg = "利用可能なネットワークが存在しません。" + Environment.NewLine;
                msg += "パソコンのネットワーク設定を確認して下さい。";

                this.AddMessage(msg);
                return;
            }

            this.btnTryConnect.Enabled = true;

            //ネットワークリストを初期化
            NetworkList = _pcNetList;
            
            //リストの先頭を選択
            this.cbNetworkList.SelectedIndex = 0;

            //接続に成功していた場合は選択する
            int idx = 0;
            // The scan has no break, so if several entries share the remembered NetName the last
            // one is selected; with no match, or a null _pcIP, the first entry stays selected.
            foreach(PCIPConfig pConf in this.cbNetworkList.Items)
            {
                if (_pcIP != null && pConf.NetName == _pcIP.NetName)
                {
                    this.cbNetworkList.SelectedIndex = idx;
                }
                idx++;
            }
        }


        public void AddMessage(string msg)
        {
            
            this.Console.Text += msg + Environment.NewLine;
            // Moves the caret to the end and scrolls there so the newest line is visible.
            this.Console.Select(this.Console.TextLength, 0);
            this.Console.ScrollToCaret();
            
            // DoEvents lets the box repaint even when called from a long-running handler on the UI
            // thread.
            Application.DoEvents();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>文言テンプレート</summary>
        static class Msg
        {
            public const string 利用可能なネットワークが存在しません = "利用可能なネットワークが存在しません。";
            public const string パソコンのネットワーク設定を確認して下さい = "パソコンのネットワーク設定を確認して下さい。";
            public const string NX2Kの新しいIPアドレスが入力されていますが変更されていません変更しますか = "NX2Kの新しいIPアドレスが入力されていますが、変更されていません。変更しますか？";
            public const string 設定を登録しました = "設定を登録しました";
        }
    }
}
