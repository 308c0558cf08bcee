/*
 * A Label whose look is fixed. The constructor sets background, font, text color and centered
 * alignment through base, and the overrides of those four properties keep the getter but drop
 * every set. The overrides are also hidden from the property grid and IntelliSense, so neither the
 * designer nor code can restyle the label, while Margin and Size stay settable.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
    public class CC_lblCaption2:Label
    {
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
            // Releases the container only when called from Dispose(), not from the finalizer.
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
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        public CC_lblCaption2()
        {
            // カスタム Label のスタイルを設定
            base.BackColor = Color.FromArgb(234, 237, 240);
            // The values go to base because the overridden setters below ignore anything assigned
            // through this.
            base.Font = UISettings.FONT_M;
            base.ForeColor = Color.Black;
            Margin = new System.Windows.Forms.Padding(0);
            // Margin 0 and a size of 100x20 are only defaults, since these two properties are not
            // locked.
            Size = new System.Drawing.Size(100, 20);
            base.TextAlign = ContentAlignment.MiddleCenter;
        }
        
        /// <summary>
        /// Only forwards to Label's painting, so drawing is unchanged.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            // Empty setter: assignments, including those from designer code, are silently
            // discarded.
            set{}
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override System.Drawing.Color ForeColor
        {
            get { return base.ForeColor; }
            set{}
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override System.Drawing.Font Font
        {
            get { return base.Font; }
            set { }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override ContentAlignment TextAlign
        {
            get { return base.TextAlign; }
            set { }
        }
    }
}
