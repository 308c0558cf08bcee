/*
 * Shows a navigation page for choosing an AD board input range. The constructor builds label texts
 * from the unit, board and channel numbers, adds a fifth range item for AD2 boards, and preselects
 * the passed index. OK stores the chosen index in Range and sets the inherited result to 1, while
 * Return sets it to -1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public class FormNaviADBoardInfo1 : FormNavi
    {
        #region Message
        private static class Msg
        {
            public const string ユニットID__拡張ボードID__前 = "ユニットID";
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
            public const string ユニットID__拡張ボードID__後 = "2";
            public const string 入力レンジを設定してくださいCH12共通 = "入力レンジを設定してください。（CH1,2共通）";
            public const string CH__の入力レンジを設定してください前 = "CH";
            public const string CH__の入力レンジを設定してください後 = "の入力レンジを設定してください。";
            public const string ADボード = "ADボード";
            public const string AD2ボード = "AD2ボード";
            public const string 電流0mA20mA = "電流(0mA～+20mA)";
        }
        #endregion

        #region デザイナ

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes of designer components only on an explicit Dispose, then always lets the
            // base release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviADBoardInfo1));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_return = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.cbRange = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            // cbRange
            // 
            this.cbRange.AccessibleDescription = null;
            this.cbRange.AccessibleName = null;
            resources.ApplyResources(this.cbRange, "cbRange");
            this.cbRange.BackgroundImage = null;
            this.cbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRange.FormattingEnabled = true;
            this.cbRange.Items.AddRange(new object[] {
            resources.GetString("cbRange.Items"),
            resources.GetString("cbRange.Items1"),
            resources.GetString("cbRange.Items2"),
            resources.GetString("cbRange.Items3")});
            this.cbRange.Name = "cbRange";
            // 
            // FormNaviADBoardInfo1
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.cbRange);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "FormNaviADBoardInfo1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region フォーム固有のフィールドとメソッド
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.ComboBox cbRange;
        #endregion
        #region データ (Data)
        /// <summary>
        /// Holds the selected range index: the constructor's value until OK is pressed, then the
        /// combo box's index at that moment.
        /// </summary>
        int m_range;
        public int Range
        {
            get { return m_range; }
        }
        #endregion

        #region コンストラクタ

        public FormNaviADBoardInfo1(int unitID, int boardID, int ch, int range, bool ad2): base()
        {
            InitializeComponent();
            label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID.ToString() + Msg.ユニットID__拡張ボードID__中 + boardID.ToString() + Msg.ユニットID__拡張ボードID__後;

            if (!ad2)
            {
                label1.Text = Msg.入力レンジを設定してくださいCH12共通;

            }
            else
            {
                label1.Text = Msg.CH__の入力レンジを設定してください前 + ch.ToString() + Msg.CH__の入力レンジを設定してください後;
                // Swaps the board name inside the designer's resource text; if that text lacks
                // ADボード, it stays unchanged.
                label2.Text = label2.Text.Replace(Msg.ADボード, Msg.AD2ボード);
                // The designer supplies four items, so AD boards accept indices 0 to 3 and AD2
                // boards 0 to 4.
                cbRange.Items.Add(Msg.電流0mA20mA);
            }
            m_range = range;
            // This runs after the AD2 item is added so that index 4 is valid. A value outside -1
            // to item count minus one makes ComboBox throw ArgumentOutOfRangeException.
            cbRange.SelectedIndex = range;
        }

        #endregion

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The comparison must come before m_range is overwritten, or a change could never be
            // detected. The modified flag is only set here, never cleared.
            if ( m_range != cbRange.SelectedIndex)
            {
                m_modified = true;
            }
            m_range = cbRange.SelectedIndex;
            m_result = 1;
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            m_result = -1;
        }

        #endregion
    }
}
