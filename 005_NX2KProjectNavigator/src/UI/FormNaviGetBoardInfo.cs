/*
 * Lists the unit and extension-board layout passed in as a jagged array, one list line per board
 * slot, and lets the user accept it (m_result 1) or go back (m_result -1). A null array means
 * nothing was read: the list then shows a single failure message and OK is disabled, so only
 * return can set a result.
 */
using System;
using NX2K_Project_Navigator.BoardInformation;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ユニットから取り込んだユニット、ボード構成を確認するナビ画面
    /// </summary>
    public class FormNaviGetBoardInfo : FormNavi
    {
        #region Message
        /// <summary>
        /// Text pieces joined into each list line, plus the failure message shown when no layout
        /// was passed.
        /// </summary>
        private static class Msg
        {
            public const string ユニットID = "ユニットID";
            public const string 拡張ボードID = "　拡張ボードID";
            public const string 未使用 = "未使用";
            public const string 構成を取り込めませんでした = "ユニット、ボード構成を取り込めませんでした。";
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBox_board;
        private System.Windows.Forms.Button button_return;
        private System.Windows.Forms.Button button_ok;

        public FormNaviGetBoardInfo(ExtensionBoard[][] extBoard)
        {
            InitializeComponent();

            if (extBoard == null)
            {
                // Nothing was read, so only return is possible.
                this.listBox_board.Items.Add(Msg.構成を取り込めませんでした);
                this.button_ok.Enabled = false;
            }
            else
            {
                for (int i = 0; i < extBoard.Length; i++)
                {
                    // A null board entry is listed as 未使用 rather than read, so empty slots still
                    // get their own line.
                    for (int j = 0; j < extBoard[i].Length; j++)
                    {
                        this.listBox_board.Items.Add(Msg.ユニットID + (i + 1) + Msg.拡張ボードID + (j + 1) + " : "
                            + (extBoard[i][j] == null ? Msg.未使用 : extBoard[i][j].BoardTypeName));
                    }
                }
            }
            m_result = 0;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            m_result = 1;
        }

        private void button_return_Click(object sender, EventArgs e)
        {
            m_result = -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaviGetBoardInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.listBox_board = new System.Windows.Forms.ListBox();
            this.button_return = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // listBox_board
            // 
            resources.ApplyResources(this.listBox_board, "listBox_board");
            this.listBox_board.Name = "listBox_board";
            this.listBox_board.FormattingEnabled = true;
            // 
            // button_return
            // 
            resources.ApplyResources(this.button_return, "button_return");
            this.button_return.Name = "button_return";
            this.button_return.UseVisualStyleBackColor = true;
            this.button_return.Click += new System.EventHandler(this.button_return_Click);
            // 
            // button_ok
            // 
            resources.ApplyResources(this.button_ok, "button_ok");
            this.button_ok.Name = "button_ok";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // FormNaviGetBoardInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_return);
            this.Controls.Add(this.listBox_board);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviGetBoardInfo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
