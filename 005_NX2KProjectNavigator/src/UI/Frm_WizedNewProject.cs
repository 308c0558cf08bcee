/*
 * A dialog that collects a project name, a target folder and an optional password for a new
 * project. The folder box is read-only, so the folder is chosen through a folder browser. OK runs
 * every validation check, gathers all problems into one message, and raises CreateProject only
 * when there are none. The form does not close itself on success; Cancel closes it. The checkbox
 * only toggles whether both password boxes show their text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
	/// <summary>
	/// Frm_WizedNewProject の概要の説明です。
	/// </summary>
	public class Frm_WizedNewProject : System.Windows.Forms.Form
	{
		/// <summary>
		/// Signature of the CreateProject event, which receives the entered values as
		/// createNewProjectEventArgs.
		/// </summary>
		public delegate void createProjectDelegete(object sender,createNewProjectEventArgs e);

		private System.Windows.Forms.Label label1;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Button btnOK;
		private CC_TxtBox txtProjectName;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label2;
		private CC_TxtBox txtProjectPath;
		private System.Windows.Forms.Button FolderSelButton;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.CheckBox ProtectCheckBox;
		private CC_TxtBox PassTxtBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Raised only from btnOK_Click after validation finds no errors.
		/// </summary>
		public event createProjectDelegete CreateProject;
        private CC_TxtBox PassTxtBox2;
        private System.Windows.Forms.CheckBox MaskCheckBox;
		
		/// <summary>
		/// WIZEDプロジェクトを新規作成する
		/// </summary>
		/// <param name="caption">ウィンドウのタイトル </param>
		/// <param name="dir">新規にプロジェクトを作成するディレクトリ</param>
		public Frm_WizedNewProject(string caption,string dir)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Without a given name, the name box starts as "New Project".
			Init(caption,dir,"New Project");
		}
		
		public Frm_WizedNewProject(string caption,string dir,string prjName)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			Init(caption,dir,prjName);
		}

		private void Init(string caption,string dir,string prjName)
		{
			this.Text=caption;
			txtProjectName.Text = prjName;
			txtProjectPath.Text = dir;
			// If the suggested folder does not exist, the user profile folder from USERPROFILE is
			// shown instead.
			if(!System.IO.Directory.Exists(dir))
			{
                txtProjectPath.Text = System.Environment.GetEnvironmentVariable("USERPROFILE");
			}
			// Both password boxes start masked; MaskCheckBox_CheckedChanged switches this.
			PassTxtBox1.UseSystemPasswordChar = true;
			PassTxtBox2.UseSystemPasswordChar = true;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region MyRegion
		/// <summary>
		/// 文字列定数リソース
		/// </summary>
		private static class Msg
		{
			public const string フォルダパス名を入力してください = "フォルダパス名を入力してください。";
			public const string フォルダパス名は最大1000文字までです = "フォルダパス名は最大1000文字までです。";
			public const string フォルダパス名に次の文字を含めることはできません = "フォルダパス名に次の文字を含めることはできません。";
			public const string プロジェクト名に次の文字を含めることはできません = "プロジェクト名に次の文字を含めることはできません。";
			public const string 同じパスワードが入力されていません = "同じパスワードが入力されていません";
			public const string パスワードを入力してください = "パスワードを入力してください";
			public const string エラー = "エラー";
			public const string フォルダを指定してください = "フォルダを指定してください。";
		}
		#endregion

        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_WizedNewProject));
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.FolderSelButton = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.btnHelp = new System.Windows.Forms.Button();
            this.ProtectCheckBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.MaskCheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.PassTxtBox2 = new CC_TxtBox();
            this.PassTxtBox1 = new CC_TxtBox();
            this.txtProjectPath = new CC_TxtBox();
            this.txtProjectName = new CC_TxtBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // FolderSelButton
            // 
            this.FolderSelButton.AccessibleDescription = null;
            this.FolderSelButton.AccessibleName = null;
            resources.ApplyResources(this.FolderSelButton, "FolderSelButton");
            this.FolderSelButton.BackgroundImage = null;
            this.FolderSelButton.Font = null;
            this.FolderSelButton.Name = "FolderSelButton";
            this.FolderSelButton.UseVisualStyleBackColor = true;
            this.FolderSelButton.Click += new System.EventHandler(this.FolderSelButton_Click);
            // 
            // folderBrowserDialog
            // 
            resources.ApplyResources(this.folderBrowserDialog, "folderBrowserDialog");
            // 
            // btnHelp
            // 
            this.btnHelp.AccessibleDescription = null;
            this.btnHelp.AccessibleName = null;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.BackgroundImage = null;
            this.btnHelp.Font = null;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // ProtectCheckBox
            // 
            this.ProtectCheckBox.AccessibleDescription = null;
            this.ProtectCheckBox.AccessibleName = null;
            resources.ApplyResources(this.ProtectCheckBox, "ProtectCheckBox");
            this.ProtectCheckBox.BackgroundImage = null;
            this.ProtectCheckBox.Checked = true;
            this.ProtectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ProtectCheckBox.Font = null;
            this.ProtectCheckBox.Name = "ProtectCheckBox";
            this.ProtectCheckBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.MaskCheckBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.PassTxtBox2);
            this.groupBox1.Controls.Add(this.ProtectCheckBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.PassTxtBox1);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // MaskCheckBox
            // 
            this.MaskCheckBox.AccessibleDescription = null;
            this.MaskCheckBox.AccessibleName = null;
            resources.ApplyResources(this.MaskCheckBox, "MaskCheckBox");
            this.MaskCheckBox.BackgroundImage = null;
            this.MaskCheckBox.Font = null;
            this.MaskCheckBox.Name = "MaskCheckBox";
            this.MaskCheckBox.UseVisualStyleBackColor = true;
            this.MaskCheckBox.CheckedChanged += new System.EventHandler(this.MaskCheckBox_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // PassTxtBox2
            // 
            this.PassTxtBox2.AccessibleDescription = null;
            this.PassTxtBox2.AccessibleName = null;
            resources.ApplyResources(this.PassTxtBox2, "PassTxtBox2");
            this.PassTxtBox2.BackColor = System.Drawing.Color.White;
            this.PassTxtBox2.BackgroundImage = null;
            this.PassTxtBox2.Font = null;
            this.PassTxtBox2.Name = "PassTxtBox2";
            this.PassTxtBox2.TextChanged += new System.EventHandler(this.cC_TxtBox2_TextChanged);
            // 
            // PassTxtBox1
            // 
            this.PassTxtBox1.AccessibleDescription = null;
            this.PassTxtBox1.AccessibleName = null;
            resources.ApplyResources(this.PassTxtBox1, "PassTxtBox1");
            this.PassTxtBox1.BackColor = System.Drawing.Color.White;
            this.PassTxtBox1.BackgroundImage = null;
            this.PassTxtBox1.Font = null;
            this.PassTxtBox1.Name = "PassTxtBox1";
            // 
            // txtProjectPath
            // 
            this.txtProjectPath.AccessibleDescription = null;
            this.txtProjectPath.AccessibleName = null;
            resources.ApplyResources(this.txtProjectPath, "txtProjectPath");
            this.txtProjectPath.BackColor = System.Drawing.Color.White;
            this.txtProjectPath.BackgroundImage = null;
            this.txtProjectPath.Font = null;
            this.txtProjectPath.Name = "txtProjectPath";
            this.txtProjectPath.ReadOnly = true;
            // 
            // txtProjectName
            // 
            this.txtProjectName.AccessibleDescription = null;
            this.txtProjectName.AccessibleName = null;
            resources.ApplyResources(this.txtProjectName, "txtProjectName");
            this.txtProjectName.BackColor = System.Drawing.Color.White;
            this.txtProjectName.BackgroundImage = null;
            this.txtProjectName.Font = null;
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
            // 
            // Frm_WizedNewProject
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.FolderSelButton);
            this.Controls.Add(this.txtProjectPath);
            this.Controls.Add(this.txtProjectName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_WizedNewProject";
            this.ShowIcon = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Each check appends its own line to errMsg, so the user sees every problem at once rather
		/// than only the first.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string pjname= txtProjectName.Text;
			string pjpath= txtProjectPath.Text;
			string errMsg = string.Empty;

            // プロジェクト名チェック
            Validator validator = new Validator();
            // Whatever text the validator returns is appended, so an empty result adds no error.
            errMsg += validator.ProjectNameValidation(pjname);

            // フォルダパスチェック
            List<string> invalidFileChar = new List<string>(){";", "|", ",", "*", "?", "\"", "<", ">"};

            // An empty path gives only this message; the length, character and password checks are
            // skipped.
            if(String.IsNullOrEmpty(pjpath))
			{
				errMsg += "フォルダパス名を入力してください。\r\n";
			}
			else
			{
			
				// A 1001-character path fails here, while exactly 1000 characters passes.
				if(pjpath.Length>1000)
				{
					errMsg += "フォルダパス名は最大1000文字までです。\r\n";
				}

				string invalidCharacters = string.Empty;
				foreach(string invalidChar in invalidFileChar)
				{
					if(pjpath.Contains(invalidChar))
					{
						// Each offending character is padded with spaces; a path containing "*"
						// and "?" lists " *  ? ".
						invalidCharacters += " " + invalidChar + " ";
					}
				}

				if(invalidCharacters != string.Empty )
				{
					errMsg += "フォルダパス名に次の文字を含めることはできません。\n\r" + invalidCharacters + "\r\n";
				}

				// Password checks run only when the path is non-empty and protection is on.
				if(ProtectCheckBox.Checked)
				{
					// A mismatch is reported first. The empty-password message appears only when
					// both boxes match and are both empty.
					if(PassTxtBox1.Text != PassTxtBox2.Text)
					{
						errMsg += "同じパスワードが入力されていません\r\n";
					}
					else if(PassTxtBox1.Text == "")
					{
						errMsg += "パスワードを入力してください\r\n";
					}
				}
			}
					
					
			//エラーがなければ送信
			if(String.IsNullOrEmpty(errMsg))
			{
				// The first password box is passed even when protection is off; Protect tells the
				// receiver whether to use it.
				this.CreateProject(this,new createNewProjectEventArgs(txtProjectName.Text,txtProjectPath.Text,ProtectCheckBox.Checked,PassTxtBox1.Text));
			}
			else
			{
				MessageBox.Show(errMsg , "エラー",
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1);
			}
			
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void FolderSelButton_Click(object sender, System.EventArgs e)
		{
			// A fresh dialog is created on each click and opens at the current path. The result is
			// kept only on OK.
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			fbd.Description ="フォルダを指定してください。";
			fbd.RootFolder = System.Environment.SpecialFolder.Desktop;
			fbd.SelectedPath = txtProjectPath.Text;
			//フォルダを選択するとき、[新しいフォルダボタン]が表示されるかどうか
			fbd.ShowNewFolderButton = true;

			if (fbd.ShowDialog(this) == DialogResult.OK)
			{
				txtProjectPath.Text = fbd.SelectedPath;
			}
		}

        private void txtProjectName_TextChanged(object sender, System.EventArgs e)
        {
        }

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(null, "Manual\\Help.chm", HelpNavigator.Topic,@"Help\Operation\Operation_NewSelect.htm");
		}

		private void cC_TxtBox2_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Checked shows the passwords in plain text; unchecked masks them again.
		/// </summary>
		private void MaskCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(MaskCheckBox.Checked)
			{
				PassTxtBox1.UseSystemPasswordChar = false;
				PassTxtBox2.UseSystemPasswordChar = false;
			}
			else
			{
				PassTxtBox1.UseSystemPasswordChar = true;
				PassTxtBox2.UseSystemPasswordChar = true;
			}
		}
	}

	/// <summary>
	/// createNewProjectEventArgs の概要の説明です。
	/// プロジェクトの作成に必要な引数。
	/// </summary>
	public class createNewProjectEventArgs : EventArgs
	{
        /// <summary>
        /// プロジェクト名プロパティ
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// プロジェクトパスプロパティ
        /// </summary>
        public string ProjectFolderPath { get; set; }

        /// <summary>
        /// プロジェクトロックプロパティ
        /// </summary>
        public bool Protect { get; set; }

        /// <summary>
        /// パスワードプロパティ
        /// </summary>
        public string Pass { get; set; }
		
		/// <summary>
		/// プロジェクト作成イベント引数
		/// 引数なしのコンストラクタ
		/// </summary>
		public createNewProjectEventArgs()
		{	
		}
		
		/// <summary>
		/// プロジェクト作成イベント引数
		/// 引数付きのコンストラクタ
		/// </summary>
		public createNewProjectEventArgs(string projectName,string projectPath,bool protect,string pass)
		{
			// Copies the four inputs unchanged; the default constructor leaves them null and
			// false.
			this.ProjectName = projectName;
			this.ProjectFolderPath = projectPath;
			this.Protect = protect;
			this.Pass = pass;
		}

	}


}
