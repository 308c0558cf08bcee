namespace NX2K_Project_Navigator.UI {
  partial class DW_Search {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing ) {
      if ( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager( typeof( DW_Search ) );
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.gbSearchCondition = new System.Windows.Forms.GroupBox();
      this.flpSearchCondition = new System.Windows.Forms.FlowLayoutPanel();
      this.cbUM = new System.Windows.Forms.CheckBox();
      this.cbUSM = new System.Windows.Forms.CheckBox();
      this.cbTimer = new System.Windows.Forms.CheckBox();
      this.cbIO = new System.Windows.Forms.CheckBox();
      this.cbAD = new System.Windows.Forms.CheckBox();
      this.cbDA = new System.Windows.Forms.CheckBox();
      this.cbAxis = new System.Windows.Forms.CheckBox();
      this.cbCNT = new System.Windows.Forms.CheckBox();
      this.cbSCI = new System.Windows.Forms.CheckBox();
      this.cbTP = new System.Windows.Forms.CheckBox();
      this.cbUP = new System.Windows.Forms.CheckBox();
      this.cbComment = new System.Windows.Forms.CheckBox();
      this.cbALL = new System.Windows.Forms.CheckBox();
      this.btnNoSearch = new System.Windows.Forms.Button();
      this.btnNameSearch = new System.Windows.Forms.Button();
      this.txtSarchBox = new CC_TxtBox();
      this.findListView = new System.Windows.Forms.ListView();
      this.clmTarget = new System.Windows.Forms.ColumnHeader();
      this.clmName = new System.Windows.Forms.ColumnHeader();
      this.clmProg = new System.Windows.Forms.ColumnHeader();
      this.clmComment = new System.Windows.Forms.ColumnHeader();
      this.labelSearchResult = new System.Windows.Forms.Label();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.gbSearchCondition.SuspendLayout();
      this.flpSearchCondition.SuspendLayout();
      this.SuspendLayout();
      //
      // splitContainer1
      //
      resources.ApplyResources( this.splitContainer1, "splitContainer1" );
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Panel1.Controls.Add( this.gbSearchCondition );
      this.splitContainer1.Panel1.Controls.Add( this.btnNoSearch );
      this.splitContainer1.Panel1.Controls.Add( this.btnNameSearch );
      this.splitContainer1.Panel1.Controls.Add( this.txtSarchBox );
      this.splitContainer1.Panel2.Controls.Add( this.findListView );
      this.splitContainer1.Panel2.Controls.Add( this.labelSearchResult );
      this.splitContainer1.TabStop = false;
      //
      // gbSearchCondition
      //
      resources.ApplyResources( this.gbSearchCondition, "gbSearchCondition" );
      this.gbSearchCondition.Controls.Add( this.flpSearchCondition );
      this.gbSearchCondition.Name = "gbSearchCondition";
      this.gbSearchCondition.TabStop = false;
      //
      // flpSearchCondition
      //
      resources.ApplyResources( this.flpSearchCondition, "flpSearchCondition" );
      this.flpSearchCondition.Controls.Add( this.cbUM );
      this.flpSearchCondition.Controls.Add( this.cbUSM );
      this.flpSearchCondition.Controls.Add( this.cbTimer );
      this.flpSearchCondition.Controls.Add( this.cbIO );
      this.flpSearchCondition.Controls.Add( this.cbAD );
      this.flpSearchCondition.Controls.Add( this.cbDA );
      this.flpSearchCondition.Controls.Add( this.cbAxis );
      this.flpSearchCondition.Controls.Add( this.cbCNT );
      this.flpSearchCondition.Controls.Add( this.cbSCI );
      this.flpSearchCondition.Controls.Add( this.cbTP );
      this.flpSearchCondition.Controls.Add( this.cbUP );
      this.flpSearchCondition.Controls.Add( this.cbComment );
      this.flpSearchCondition.Controls.Add( this.cbALL );
      this.flpSearchCondition.Name = "flpSearchCondition";
      //
      // cbUM
      //
      resources.ApplyResources( this.cbUM, "cbUM" );
      this.cbUM.Checked = true;
      this.cbUM.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbUM.Name = "cbUM";
      this.cbUM.UseVisualStyleBackColor = true;
      this.cbUM.Click += new System.EventHandler( this.cb_Click );
      //
      // cbUSM
      //
      resources.ApplyResources( this.cbUSM, "cbUSM" );
      this.cbUSM.Name = "cbUSM";
      this.cbUSM.UseVisualStyleBackColor = true;
      this.cbUSM.Click += new System.EventHandler( this.cb_Click );
      //
      // cbTimer
      //
      resources.ApplyResources( this.cbTimer, "cbTimer" );
      this.cbTimer.Name = "cbTimer";
      this.cbTimer.UseVisualStyleBackColor = true;
      this.cbTimer.Click += new System.EventHandler( this.cb_Click );
      //
      // cbIO
      //
      resources.ApplyResources( this.cbIO, "cbIO" );
      this.cbIO.Name = "cbIO";
      this.cbIO.UseVisualStyleBackColor = true;
      this.cbIO.Click += new System.EventHandler( this.cb_Click );
      //
      // cbAD
      //
      resources.ApplyResources( this.cbAD, "cbAD" );
      this.cbAD.Name = "cbAD";
      this.cbAD.UseVisualStyleBackColor = true;
      this.cbAD.Click += new System.EventHandler( this.cb_Click );
      //
      // cbDA
      //
      resources.ApplyResources( this.cbDA, "cbDA" );
      this.cbDA.Name = "cbDA";
      this.cbDA.UseVisualStyleBackColor = true;
      this.cbDA.Click += new System.EventHandler( this.cb_Click );
      //
      // cbAxis
      //
      resources.ApplyResources( this.cbAxis, "cbAxis" );
      this.cbAxis.Name = "cbAxis";
      this.cbAxis.UseVisualStyleBackColor = true;
      this.cbAxis.Click += new System.EventHandler( this.cb_Click );
      //
      // cbCNT
      //
      resources.ApplyResources( this.cbCNT, "cbCNT" );
      this.cbCNT.Name = "cbCNT";
      this.cbCNT.UseVisualStyleBackColor = true;
      this.cbCNT.Click += new System.EventHandler( this.cb_Click );
      //
      // cbSCI
      //
      resources.ApplyResources( this.cbSCI, "cbSCI" );
      this.cbSCI.Name = "cbSCI";
      this.cbSCI.UseVisualStyleBackColor = true;
      this.cbSCI.Click += new System.EventHandler( this.cb_Click );
      //
      // cbTP
      //
      resources.ApplyResources( this.cbTP, "cbTP" );
      this.cbTP.Name = "cbTP";
      this.cbTP.UseVisualStyleBackColor = true;
      this.cbTP.Click += new System.EventHandler( this.cb_Click );
      //
      // cbUP
      //
      resources.ApplyResources( this.cbUP, "cbUP" );
      this.cbUP.Name = "cbUP";
      this.cbUP.UseVisualStyleBackColor = true;
      this.cbUP.Click += new System.EventHandler( this.cb_Click );
      //
      // cbComment
      //
      resources.ApplyResources( this.cbComment, "cbComment" );
      this.cbComment.Name = "cbComment";
      this.cbComment.UseVisualStyleBackColor = true;
      this.cbComment.Click += new System.EventHandler( this.cb_Click );
      //
      // cbALL
      //
      resources.ApplyResources( this.cbALL, "cbALL" );
      this.cbALL.Name = "cbALL";
      this.cbALL.UseVisualStyleBackColor = true;
      this.cbALL.Click += new System.EventHandler( this.cb_Click );
      //
      // btnNoSearch
      //
      resources.ApplyResources( this.btnNoSearch, "btnNoSearch" );
      this.btnNoSearch.Name = "btnNoSearch";
      this.btnNoSearch.UseVisualStyleBackColor = true;
      //
      // btnNameSearch
      //
      resources.ApplyResources( this.btnNameSearch, "btnNameSearch" );
      this.btnNameSearch.Name = "btnNameSearch";
      this.btnNameSearch.UseVisualStyleBackColor = true;
      this.btnNameSearch.Click += new System.EventHandler( this.btnNameSearch_Click );
      //
      // txtSarchBox
      //
      resources.ApplyResources( this.txtSarchBox, "txtSarchBox" );
      this.txtSarchBox.BackColor = System.Drawing.Color.White;
      this.txtSarchBox.Name = "txtSarchBox";
      this.txtSarchBox.TextChanged += new System.EventHandler( this.txtSarchBox_TextChanged );
      //
      // findListView
      //
      resources.ApplyResources( this.findListView, "findListView" );
      this.findListView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
        this.clmTarget,
        this.clmName,
        this.clmProg,
        this.clmComment } );
      this.findListView.FullRowSelect = true;
      this.findListView.GridLines = true;
      this.findListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.findListView.HideSelection = false;
      this.findListView.MultiSelect = false;
      this.findListView.Name = "findListView";
      this.findListView.ShowGroups = false;
      this.findListView.UseCompatibleStateImageBehavior = false;
      this.findListView.View = System.Windows.Forms.View.Details;
      //
      // clmTarget
      //
      resources.ApplyResources( this.clmTarget, "clmTarget" );
      //
      // clmName
      //
      resources.ApplyResources( this.clmName, "clmName" );
      //
      // clmProg
      //
      resources.ApplyResources( this.clmProg, "clmProg" );
      //
      // clmComment
      //
      resources.ApplyResources( this.clmComment, "clmComment" );
      //
      // labelSearchResult
      //
      resources.ApplyResources( this.labelSearchResult, "labelSearchResult" );
      this.labelSearchResult.BackColor = System.Drawing.Color.White;
      this.labelSearchResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.labelSearchResult.Name = "labelSearchResult";
      //
      // DW_Search
      //
      resources.ApplyResources( this, "$this" );
      this.Controls.Add( this.splitContainer1 );
      this.Name = "DW_Search";
      this.ShowIcon = true;
      this.splitContainer1.Panel1.ResumeLayout( false );
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout( false );
      this.splitContainer1.ResumeLayout( false );
      this.gbSearchCondition.ResumeLayout( false );
      this.flpSearchCondition.ResumeLayout( false );
      this.flpSearchCondition.PerformLayout();
      this.ResumeLayout( false );
    }

    private System.Windows.Forms.Button btnNameSearch;
    private CC_TxtBox txtSarchBox;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.Button btnNoSearch;
    public System.Windows.Forms.CheckBox cbComment;
    public System.Windows.Forms.CheckBox cbTP;
    public System.Windows.Forms.CheckBox cbAxis;
    public System.Windows.Forms.CheckBox cbDA;
    public System.Windows.Forms.CheckBox cbAD;
    public System.Windows.Forms.CheckBox cbIO;
    public System.Windows.Forms.CheckBox cbTimer;
    public System.Windows.Forms.CheckBox cbUSM;
    public System.Windows.Forms.CheckBox cbUM;
    public System.Windows.Forms.CheckBox cbALL;
    public System.Windows.Forms.CheckBox cbSCI;
    public System.Windows.Forms.CheckBox cbCNT;
    private System.Windows.Forms.GroupBox gbSearchCondition;
    public System.Windows.Forms.CheckBox cbUP;
    private System.Windows.Forms.ListView findListView;
    private System.Windows.Forms.ColumnHeader clmName;
    private System.Windows.Forms.ColumnHeader clmProg;
    private System.Windows.Forms.ColumnHeader clmComment;
    private System.Windows.Forms.Label labelSearchResult;
    private System.Windows.Forms.ColumnHeader clmTarget;
    private System.Windows.Forms.FlowLayoutPanel flpSearchCondition;
  }
}
