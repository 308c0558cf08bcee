namespace NX2K_Project_Navigator.UI
{
    partial class DW_FlowChartEditor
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_FlowChartEditor));
            this.myPanel = new System.Windows.Forms.Panel();
            this.EndTimer = new System.Windows.Forms.Timer(this.components);
            this.DispTimer = new System.Windows.Forms.Timer(this.components);
            this.SizeChangeTimer = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // myPanel
            // 
            resources.ApplyResources(this.myPanel, "myPanel");
            this.myPanel.Name = "myPanel";
            // 
            // EndTimer
            // 
            this.EndTimer.Tick += new System.EventHandler(this.EndTimer_Tick);
            // 
            // DispTimer
            // 
            this.DispTimer.Enabled = true;
            this.DispTimer.Tick += new System.EventHandler(this.DispTimer_Tick);
            // 
            // SizeChangeTimer
            // 
            this.SizeChangeTimer.Interval = 10;
            this.SizeChangeTimer.Tick += new System.EventHandler(this.SizeChangeTimer_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DW_FlowChartEditor
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.myPanel);
            this.Name = "DW_FlowChartEditor";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DW_FlowChartEditor_Load);
            this.SizeChanged += new System.EventHandler(this.DW_FlowChartEditor_SizeChanged);
            this.LocationChanged += new System.EventHandler(this.DW_FlowChartEditor_LocationChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel myPanel;
        private System.Windows.Forms.Timer EndTimer;
        private System.Windows.Forms.Timer DispTimer;
        private System.Windows.Forms.Timer SizeChangeTimer;
        private System.Windows.Forms.Timer timer1;
    }
}
