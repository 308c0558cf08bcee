/*
 * Navigation form that asks whether to protect the project on save. Each button click records the
 * user's choice in the inherited m_result instead of closing the form: 1 for yes, 2 for no, and -1
 * for return, starting from 0. The help button opens the project-protection topic in the HTML help
 * file. The layout, texts and images come from the form's resources.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
	/// <summary>
	/// プロジェクト保存時の保護確認ナビ画面
	/// </summary>
	public class FormNaviProjectSaveProtect : FormNavi
	{
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Label label1;
        private Button button_yes;
        private Button button_no;
        private Button button_help;
        private Button button_return;

        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public FormNaviProjectSaveProtect()
        {
            // Windows フォーム デザイナ サポートに必要です。
            InitializeComponent();

        	// 0 means no button has been pressed yet.
        	m_result = 0;
		}

		#region [クリックイベントメソッド]
		/// <summary>
		/// ×が押されたら結果に-1を入れる(イベント)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_return_Click(object sender, System.EventArgs e)
		{
			m_result = -1;
		}

		/// <summary>
		/// 「はい」が押されたら結果に1を入れる(イベント)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_yes_Click(object sender, System.EventArgs e)
		{
			m_result = 1;
		}

		/// <summary>
		/// 「いいえ」が押されたら結果に2を入れる(イベント)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_no_Click(object sender, System.EventArgs e)
		{
			m_result = 2;
		}

        /// <summary>
        /// ヘルプが押されたらヘルプを表示する(イベント)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void button_help_Click(object sender, System.EventArgs e)
		{
			// A null parent control opens the help file without an owner. The path is relative,
			// not rooted at the application folder.
			Help.ShowHelp((Control)null, "Manual\\Help.chm", HelpNavigator.Topic, "Help\\Operation\\Operation_ProjectProtect.htm");
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary> 
		/// 使用されているリソースを解放します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container only when called from Dispose(true). The
			// base class disposes the controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコードです
		/// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviProjectSaveProtect));
            this.label1 = new System.Windows.Forms.Label();
            this.button_yes = new System.Windows.Forms.Button();
            this.button_no = new System.Windows.Forms.Button();
            this.button_help = new System.Windows.Forms.Button();
            this.button_return = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_yes
            // 
            this.button_yes.AccessibleDescription = null;
            this.button_yes.AccessibleName = null;
            resources.ApplyResources(this.button_yes, "button_yes");
            this.button_yes.BackgroundImage = null;
            this.button_yes.Name = "button_yes";
            this.button_yes.UseVisualStyleBackColor = true;
            this.button_yes.Click += new System.EventHandler(this.button_yes_Click);
            // 
            // button_no
            // 
            this.button_no.AccessibleDescription = null;
            this.button_no.AccessibleName = null;
            resources.ApplyResources(this.button_no, "button_no");
            this.button_no.BackgroundImage = null;
            this.button_no.Name = "button_no";
            this.button_no.UseVisualStyleBackColor = true;
            this.button_no.Click += new System.EventHandler(this.button_no_Click);
            // 
            // button_help
            // 
            this.button_help.AccessibleDescription = null;
            this.button_help.AccessibleName = null;
            resources.ApplyResources(this.button_help, "button_help");
            this.button_help.BackgroundImage = null;
            this.button_help.Name = "button_help";
            this.button_help.UseVisualStyleBackColor = true;
            this.button_help.Click += new System.EventHandler(this.button_help_Click);
            // 
            // button_return
            // 
            this.button_return.AccessibleDescription = null;
            this.button_return.AccessibleName = null;
            resources.ApplyResources(this.button_return, "button_return");
            this.button_return.BackgroundImage = null;
            this.button_return.Name = "button_return";
            this.button_return.UseVisualStyleBackColor = true;
            this.button_return.Click += new System.EventHandler(this.button_return_Click);
            // 
            // FormNaviProjectSaveProtect
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.button_help);
            this.Controls.Add(this.button_no);
            this.Controls.Add(this.button_yes);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "FormNaviProjectSaveProtect";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
        #endregion

    }
}
