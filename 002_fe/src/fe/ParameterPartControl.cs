/*
 * Holds a UserControl with a common panel, carrying a comment box that accepts Enter, and a detail
 * panel, both reachable from outside. It also defines DataGridView cell and editing-control types.
 * The two cell classes only change which control the grid creates for editing. The string editing
 * control hooks the grid's CellEndEdit when an edit begins and unhooks it when that edit ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace fe
{
    public class ParameterPartControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ParameterPartControl()
        {
            /// この呼び出しは、フォーム デザイナで必要です。
            InitializeComponent();
            /// 初期化処理を InitializeComponent() 呼び出しの後に追加します。
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
                ;
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ParameterPartControl));
            this.panel_common = new Panel();
            this.label1 = new Label();
            this.textBox_comment = new TextBox();
            this.panel_detail = new Panel();
            this.panel_common.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.panel_common, "panel_common");
            this.panel_common.Controls.Add(this.label1);
            this.panel_common.Controls.Add(this.textBox_comment);
            this.panel_common.Name = "panel_common";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.textBox_comment.AcceptsReturn = true;
            resources.ApplyResources(this.textBox_comment, "textBox_comment");
            this.textBox_comment.Name = "textBox_comment";
            resources.ApplyResources(this.panel_detail, "panel_detail");
            this.panel_detail.Name = "panel_detail";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_detail);
            this.Controls.Add(this.panel_common);
            this.Name = "ParameterPartControl";
            this.panel_common.ResumeLayout(false);
            this.panel_common.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private Panel panel_common;
        /// <summary>
        /// Public so owning code can read the comment and reach the detail panel directly.
        /// </summary>
        public TextBox textBox_comment;
        public Panel panel_detail;
        private Label label1;

    }

    /// <summary>
    /// Plain text cell whose EditType makes the grid use DataGridViewNVEditingControl for editing;
    /// key handling is passed straight through.
    /// </summary>
    public class DataGridViewNVCell : DataGridViewTextBoxCell
    {
        public DataGridViewNVCell()
            : base()
        {
            // とくに何もしない.
        }

        // 編集時に使われるコントロールの型情報を返す.
        public override Type EditType
        {
            // 編集用コントロールの型情報を返す.
            get { return typeof(DataGridViewNVEditingControl); }
        }

        // Cellのキー入力時のイベントをフックメソッド
        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            base.OnKeyDown(e, rowIndex);
        }
    }

    /// <summary>
    /// Same as the NV cell, but editing uses DataGridViewIVEditingControl.
    /// </summary>
    public class DataGridViewIVCell : DataGridViewTextBoxCell
    {
        public DataGridViewIVCell()
            : base()
        {
            // とくに何もしない.
        }

        // 編集時に使われるコントロールの型情報を返す.
        public override Type EditType
        {
            // 編集用コントロールの型情報を返す.
            get { return typeof(DataGridViewIVEditingControl); }
        }

        // Cellのキー入力時のイベントをフックメソッド
        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            base.OnKeyDown(e, rowIndex);
        }
    }

    /// <summary>
    /// セルの編集に使われるコントロール
    /// </summary>
    public class DataGridViewStrEditingControl : DataGridViewTextBoxEditingControl
    {
        public DataGridViewStrEditingControl()
            : base()
        {
        }

        // 編集用コントロールの初期化
        public override void PrepareEditingControlForEdit(bool selectAll)
        {
            // The handler is added on every edit start and removes itself at that edit's end, so
            // subscriptions don't pile up across edits.
            var tempDataGridView = this.EditingControlDataGridView;
            if (tempDataGridView != null)
            {
                tempDataGridView.CellEndEdit += new DataGridViewCellEventHandler(dataGridView_CellEndEdit);
            }
            base.PrepareEditingControlForEdit(selectAll);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            bool check = true;
            if (check)
            {
                base.OnKeyPress(e);
            }
            else
            {
                e.Handled = true;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        // テキストの入力内容をチェック.
        private bool IsValid()
        {
            if (Text.Length > 0)
            {
                if (!feh.Api.IsNumeric(Text))
                {
                    return false;
                }
            }
            return true;
        }

        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var tempDataGridView = this.EditingControlDataGridView;
            if (tempDataGridView != null)
            {
                // A fresh delegate for the same instance and method compares equal, so this
                // removes the one added in PrepareEditingControlForEdit.
                tempDataGridView.CellEndEdit -= new DataGridViewCellEventHandler(dataGridView_CellEndEdit);
            }
        }
    }
}
