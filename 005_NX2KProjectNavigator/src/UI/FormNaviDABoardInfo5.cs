/*
 * Guide page for choosing the output range of one extension-board channel. The range is an index
 * into the combo box's four resource-defined items. The constructor selects the incoming index,
 * and OK reads the selection back into Range with a result of 1. The return button sets -1 and
 * keeps the original range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// 拡張ボードの出力レンジを管理する
    /// </summary>
    public class FormNaviDABoardInfo5 : FormNavi
    {
        /// <summary>フォーム上のメッセージを保持する名前空間</summary>
        /// <remarks>値は本ファイルの翻訳結果を反映させる</remarks>
        private static class Msg
        {
            ///<summary>"ユニットID"の前半部分</summary>
            public const string ユニットID__拡張ボードID__前 = "ユニットID";
            ///<summary>"　拡張ボードID"の中央</summary>
            public const string ユニットID__拡張ボードID__中 = "　拡張ボードID";
            public const string ユニットID__拡張ボードID__後 = "";
            ///<summary>"CH"の前半部分</summary>
            public const string CH__の出力レンジを設定してください前 = "CH";
            ///<summary>"の出力レンジを設定してください。"の後半部分</summary>
            public const string CH__の出力レンジを設定してください後 = "の出力レンジを設定してください。";
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cbMoveAvgCnt;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        
        private int m_range;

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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviDABoardInfo5));
            this.cbMoveAvgCnt = new System.Windows.Forms.ComboBox();
            this.button_return = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbMoveAvgCnt
            // 
            this.cbMoveAvgCnt.AccessibleDescription = null;
            this.cbMoveAvgCnt.AccessibleName = null;
            resources.ApplyResources(this.cbMoveAvgCnt, "cbMoveAvgCnt");
            this.cbMoveAvgCnt.BackgroundImage = null;
            this.cbMoveAvgCnt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMoveAvgCnt.FormattingEnabled = true;
            this.cbMoveAvgCnt.Items.AddRange(new object[] {
            resources.GetString("cbMoveAvgCnt.Items"),
            resources.GetString("cbMoveAvgCnt.Items1"),
            resources.GetString("cbMoveAvgCnt.Items2"),
            resources.GetString("cbMoveAvgCnt.Items3")});
            this.cbMoveAvgCnt.Name = "cbMoveAvgCnt";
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
            // FormNaviDABoardInfo5
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.cbMoveAvgCnt);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "FormNaviDABoardInfo5";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //出力レンジを返却
        public int Range
        {
            get { return this.m_range; }
        }
        
        //コンストラクタ
        public FormNaviDABoardInfo5(int unitID, int boardID,int ch,int range)
            : base()
        {
            // The controls must exist before the labels and the selection below are set.
            this.InitializeComponent();

            this.label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID + Msg.ユニットID__拡張ボードID__中 + boardID + Msg.ユニットID__拡張ボードID__後;
            // Channel 2 gives CH2の出力レンジを設定してください。
            this.label1.Text = Msg.CH__の出力レンジを設定してください前 + ch + Msg.CH__の出力レンジを設定してください後;
            this.m_range = range;
            // range has to be 0 to 3 or -1; -1 leaves nothing selected, and any other value throws
            // ArgumentOutOfRangeException.
            this.cbMoveAvgCnt.SelectedIndex = range;
        }

        //OKボタンクリック時の動作
        private void button_ok_Click(object sender, EventArgs e)
        {
            // Stores -1 if nothing is selected.
            this.m_range = this.cbMoveAvgCnt.SelectedIndex;
            this.m_result = 1;
        }

        //戻るボタンクリック時の動作
        private void button_return_Click(object sender, EventArgs e)
        {
            // Range keeps the value passed to the constructor.
            this.m_result = -1;
        }
    }
}
