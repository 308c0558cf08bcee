namespace NX2K_Project_Navigator.UI
{
    partial class DW_MonitorDebugger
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DW_MonitorDebugger));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.gbBoardInternalCondition = new System.Windows.Forms.GroupBox();
            this.m_hwtv = new System.Windows.Forms.TreeView();
            this.tsBild = new System.Windows.Forms.ToolStrip();
            this.tsbUserMemory = new System.Windows.Forms.ToolStripButton();
            this.tsbUserStringMemory = new System.Windows.Forms.ToolStripButton();
            this.tsbUserTimer = new System.Windows.Forms.ToolStripButton();
            this.tsbTaskInfo = new System.Windows.Forms.ToolStripButton();
            this.tsbDebugEnableBoardInternal = new System.Windows.Forms.ToolStripButton();
            this.tsbCompile = new System.Windows.Forms.ToolStripButton();
            this.tsbConnectNx2k = new System.Windows.Forms.ToolStripButton();
            this.tsbDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDisconnectNx2k = new System.Windows.Forms.ToolStripButton();
            this.tsbDiscompile = new System.Windows.Forms.ToolStripButton();
            this.tsbUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDebugRun = new System.Windows.Forms.ToolStripButton();
            this.tsbDebugStepRun = new System.Windows.Forms.ToolStripButton();
            this.tsbDebugPause = new System.Windows.Forms.ToolStripButton();
            this.tsbDebugStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.gbBoardInternalCondition.SuspendLayout();
            this.tsBild.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.gbBoardInternalCondition);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.tsBild);
            // 
            // gbBoardInternalCondition
            // 
            this.gbBoardInternalCondition.Controls.Add(this.m_hwtv);
            resources.ApplyResources(this.gbBoardInternalCondition, "gbBoardInternalCondition");
            this.gbBoardInternalCondition.Name = "gbBoardInternalCondition";
            this.gbBoardInternalCondition.TabStop = false;
            this.gbBoardInternalCondition.EnabledChanged += new System.EventHandler(this.gbBoardInternalCondition_EnabledChanged);
            // 
            // m_hwtv
            // 
            resources.ApplyResources(this.m_hwtv, "m_hwtv");
            this.m_hwtv.Name = "m_hwtv";
            // 
            // tsBild
            // 
            resources.ApplyResources(this.tsBild, "tsBild");
            this.tsBild.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbUserMemory,
            this.tsbUserStringMemory,
            this.tsbUserTimer,
            this.tsbTaskInfo});
            this.tsBild.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsBild.Name = "tsBild";
            this.tsBild.Stretch = true;
            // 
            // tsbUserMemory
            // 
            resources.ApplyResources(this.tsbUserMemory, "tsbUserMemory");
            this.tsbUserMemory.Name = "tsbUserMemory";
            this.tsbUserMemory.Click += new System.EventHandler(this.tsbUserMemory_Click);
            // 
            // tsbUserStringMemory
            // 
            resources.ApplyResources(this.tsbUserStringMemory, "tsbUserStringMemory");
            this.tsbUserStringMemory.Name = "tsbUserStringMemory";
            this.tsbUserStringMemory.Click += new System.EventHandler(this.tsbUserStringMemory_Click);
            // 
            // tsbUserTimer
            // 
            resources.ApplyResources(this.tsbUserTimer, "tsbUserTimer");
            this.tsbUserTimer.Name = "tsbUserTimer";
            this.tsbUserTimer.Click += new System.EventHandler(this.tsbUserTimer_Click);
            // 
            // tsbTaskInfo
            // 
            this.tsbTaskInfo.Image = global::NX2K_Project_Navigator.Properties.Resources.タスクモニタ2;
            resources.ApplyResources(this.tsbTaskInfo, "tsbTaskInfo");
            this.tsbTaskInfo.Name = "tsbTaskInfo";
            this.tsbTaskInfo.Click += new System.EventHandler(this.tsbTaskInfo_Click);
            // 
            // tsbDebugEnableBoardInternal
            // 
            this.tsbDebugEnableBoardInternal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDebugEnableBoardInternal, "tsbDebugEnableBoardInternal");
            this.tsbDebugEnableBoardInternal.Name = "tsbDebugEnableBoardInternal";
            this.tsbDebugEnableBoardInternal.Click += new System.EventHandler(this.tsbDebugEnableBoardInternal_Click);
            // 
            // tsbCompile
            // 
            this.tsbCompile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbCompile, "tsbCompile");
            this.tsbCompile.Name = "tsbCompile";
            this.tsbCompile.Click += new System.EventHandler(this.tsbCompile_Click);
            // 
            // tsbConnectNx2k
            // 
            this.tsbConnectNx2k.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbConnectNx2k, "tsbConnectNx2k");
            this.tsbConnectNx2k.Name = "tsbConnectNx2k";
            // 
            // tsbDownload
            // 
            this.tsbDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDownload, "tsbDownload");
            this.tsbDownload.Name = "tsbDownload";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbDisconnectNx2k
            // 
            this.tsbDisconnectNx2k.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDisconnectNx2k, "tsbDisconnectNx2k");
            this.tsbDisconnectNx2k.Name = "tsbDisconnectNx2k";
            // 
            // tsbDiscompile
            // 
            this.tsbDiscompile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDiscompile, "tsbDiscompile");
            this.tsbDiscompile.Name = "tsbDiscompile";
            // 
            // tsbUpload
            // 
            this.tsbUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbUpload, "tsbUpload");
            this.tsbUpload.Name = "tsbUpload";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbDebugRun
            // 
            this.tsbDebugRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDebugRun, "tsbDebugRun");
            this.tsbDebugRun.Name = "tsbDebugRun";
            // 
            // tsbDebugStepRun
            // 
            this.tsbDebugStepRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDebugStepRun, "tsbDebugStepRun");
            this.tsbDebugStepRun.Name = "tsbDebugStepRun";
            // 
            // tsbDebugPause
            // 
            this.tsbDebugPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDebugPause, "tsbDebugPause");
            this.tsbDebugPause.Name = "tsbDebugPause";
            // 
            // tsbDebugStop
            // 
            this.tsbDebugStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbDebugStop, "tsbDebugStop");
            this.tsbDebugStop.Name = "tsbDebugStop";
            // 
            // DW_MonitorDebugger
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "DW_MonitorDebugger";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DW_Run_FormClosing);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.gbBoardInternalCondition.ResumeLayout(false);
            this.tsBild.ResumeLayout(false);
            this.tsBild.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip tsBild;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripButton tsbCompile;
        public System.Windows.Forms.ToolStripButton tsbConnectNx2k;
        public System.Windows.Forms.ToolStripButton tsbDisconnectNx2k;
        public System.Windows.Forms.ToolStripButton tsbUpload;
        public System.Windows.Forms.ToolStripButton tsbDiscompile;
        public System.Windows.Forms.ToolStripButton tsbDownload;
        public System.Windows.Forms.TreeView m_hwtv;
        public System.Windows.Forms.ToolStripButton tsbUserTimer;
        public System.Windows.Forms.ToolStripButton tsbUserMemory;
        public System.Windows.Forms.ToolStripButton tsbDebugRun;
        public System.Windows.Forms.ToolStripButton tsbDebugStepRun;
        public System.Windows.Forms.ToolStripButton tsbDebugPause;
        public System.Windows.Forms.ToolStripButton tsbDebugStop;
        private System.Windows.Forms.ToolStripButton tsbDebugEnableBoardInternal;
        public System.Windows.Forms.GroupBox gbBoardInternalCondition;
        public System.Windows.Forms.ToolStripButton tsbUserStringMemory;
        public System.Windows.Forms.ToolStripButton tsbTaskInfo;
    }
}
