/*
 * Guide page that asks for the folder a project is saved in. The text box holds the working path
 * and ProjectSavePath keeps the last accepted one. The constructor sets both, the browse button
 * writes only to the text box, and OK copies the text into ProjectSavePath with a result of 1
 * unless it is empty. A 500 ms timer keeps checking the text box and flashes the browse button
 * yellow while no path is entered.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using NX2K_Project_Navigator;

using System.IO.Ports;
using System.Threading;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// フォームのガイド（プロジェクト保存先）を管理する
    /// </summary>
    public class FormNaviSaveFolder : FormNavi
    {
        /// <summary>フォーム上のメッセージを保持する名前空間</summary>
        /// <remarks>値は本ファイルの翻訳結果を反映させる</remarks>
        private static class Msg
        {
            ///<summary>フォルダを指定してください</summary>
            public const string フォルダを指定してください = "フォルダを指定してください。";
            ///<summary>保存先フォルダを指定してください</summary>
            public const string 保存先フォルダを指定してください = "保存先フォルダを指定してください。";
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox_path;
        private System.Windows.Forms.Button button_sel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_return;
        /// <summary>
        /// Created inside components, so disposing the form disposes the timer too.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        private String m_projectSavePath;

        /// <summary>ダイアログで指定されたフォルダを返す</summary>
        public String ProjectSavePath
        {
            get { return m_projectSavePath; }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviSaveFolder));
            this.textBox_path = new System.Windows.Forms.TextBox();
            this.button_sel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.button_return = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // textBox_path
            // 
            this.textBox_path.AccessibleDescription = null;
            this.textBox_path.AccessibleName = null;
            resources.ApplyResources(this.textBox_path, "textBox_path");
            this.textBox_path.BackgroundImage = null;
            this.textBox_path.Name = "textBox_path";
            // 
            // button_sel
            // 
            this.button_sel.AccessibleDescription = null;
            this.button_sel.AccessibleName = null;
            resources.ApplyResources(this.button_sel, "button_sel");
            this.button_sel.BackgroundImage = null;
            this.button_sel.Name = "button_sel";
            this.button_sel.UseVisualStyleBackColor = true;
            this.button_sel.Click += new System.EventHandler(this.button_sel_Click);
            // 
            // button_ok
            // 
            this.button_ok.AccessibleDescription = null;
            this.button_ok.AccessibleName = null;
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.BackgroundImage = null;
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormNaviSaveFolder
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_sel);
            this.Controls.Add(this.textBox_path);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "FormNaviSaveFolder";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormNaviSaveFolder(String str)
            : base()
        {
            // The controls must exist before the path is written and the timer is started below.
            this.InitializeComponent();

            //初期フォルダをテキストボックスに表示
            this.textBox_path.Text = this.m_projectSavePath = str;

            //保存先未入力時にボタンを点滅させるタイマ
            this.timer1.Enabled = true;
        }

        //フォルダの選択ボタンを押した時の動作
        private void button_sel_Click(object sender, EventArgs e)
        {
            // The dialog starts at ProjectSavePath, not at text typed since the last OK.
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            //ダイアログの説明文を指定する
            fbd.Description = Msg.フォルダを指定してください;

            //ルートフォルダをデスクトップにする
            fbd.RootFolder = Environment.SpecialFolder.Desktop;

            //デフォルトのフォルダを指定する
            fbd.SelectedPath = this.m_projectSavePath;

            //新規フォルダボタンを表示する
            fbd.ShowNewFolderButton = true;

            //保存先ボタンの点滅を止める
            this.timer1.Enabled = false;
            // Reset the colour so the button does not stay yellow while the modal dialog is open;
            // ticks set it again after the timer restarts.
            this.button_sel.BackColor = SystemColors.Control;

            //[フォルダ参照]ダイアログを表示する
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                //OKボタンがクリックされたとき選択されたフォルダを表示する
                this.textBox_path.Text = fbd.SelectedPath;
            }

            //保存先ボタンの点滅を再開
            this.timer1.Enabled = true;
        }

        //戻るボタンを押した時の動作
        private void button_return_Click(object sender, EventArgs e)
        {
            // ProjectSavePath keeps its last accepted value.
            this.m_result = -1;
        }

        //OKボタンを押した時の動作
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Only a completely empty text is refused; spaces or a folder that does not exist are
            // accepted as entered.
            if (this.textBox_path.Text != String.Empty)
            {
                this.m_projectSavePath = this.textBox_path.Text;
                this.m_result = 1;
            }
            else
            {//未入力時はエラーメッセージを出力する
                // m_result is left unchanged here.
                MessageBox.Show(Msg.保存先フォルダを指定してください);
            }
        }

        //保存先フォルダが未入力の場合、ボタンの色を変化させるタイマー動作
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.textBox_path.Text == null || this.textBox_path.Text == String.Empty)
            {
                // Switches between yellow and Control on each tick, so while the box is empty the
                // button blinks with a one-second period.
                if (this.button_sel.BackColor == SystemColors.Control)
                {
                    this.button_sel.BackColor = Color.Yellow;
                }
                else
                    this.button_sel.BackColor = SystemColors.Control;
            }
            else
                this.button_sel.BackColor = SystemColors.Control;
        }
    }
}
