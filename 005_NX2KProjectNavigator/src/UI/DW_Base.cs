/*
 * Base docked window. It allows only floating or document-area docking and closes itself on Ctrl+W
 * or Ctrl+F4. When the content starts floating, nested docking on the owning DockPanel is turned
 * off, and the floating host form becomes a sizable window with no minimize or maximize box. Any
 * other dock state turns nested docking back on, except under Mono.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>ドッキング形式画面のベースUCです。</summary>
    public class DW_Base : DockContent
    {
        #region デザイナ変数
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.SuspendLayout();
            // 
            // DW_Base
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "DW_Base";
            this.ShowIcon = false;
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region public
        /// <summary>コンストラクラ</summary>
        public DW_Base()
        {
            this.InitializeComponent();
            // This is set after InitializeComponent, but a derived class's InitializeComponent
            // runs after this constructor, so it can still turn the icon back on, as the debug
            // window does.
            this.ShowIcon = false;


            // The left, right, top and bottom panes are excluded, so the window can only be a
            // document tab or a floating window.
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float |
                                WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            DockStateChanged += new EventHandler(this.DW_Base_DockStateChanged);
        }

        #endregion
        #region private
        /// <summary>OS図ドッキング状態変更ハンドラ</summary>
        private void DW_Base_DockStateChanged(object sender, EventArgs e)
        {
            if (this.DockState == DockState.Float)
            {
                this.DockPanel.AllowEndUserNestedDocking = false;
                // This runs once the state is Float, when ParentForm is the floating host form.
                this.SetFormStyle();
            }
            else if (Type.GetType("Mono.Runtime") == null)    // Mono上のDockPanelSuiteはtrueにできない
            {
                this.DockPanel.AllowEndUserNestedDocking = true;
            }
        }
        #endregion
        // フォームで[Ctrl+W]、[Ctrl+F4]でフォームを閉じられるように対応。
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys key = (keyData & Keys.KeyCode);

            //コントロールキーが押されているか調べる
            if ((keyData & Keys.Modifiers) == Keys.Control)
            {
                // Only plain Ctrl counts, because the equality check above rejects Ctrl+Shift+W.
                switch (key)
                {
                    case Keys.W:
                    case Keys.F4:
                        this.Close();
                        break;
                }
            }

            // The key is still passed on to the base, so its return value decides whether the key
            // counts as handled, even after Close.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }

        /// <summary>ウィンドウの表示形式を設定する</summary> 
        public void SetFormStyle()
        {
            //フォームを通常のウィンドウにする  
            if (ParentForm != null)
            {
                ParentForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                ParentForm.MinimizeBox = false;
                ParentForm.MaximizeBox = false;
            }
        }

    }
}
