namespace NX2K_Project_Navigator.UI {
  partial class DW_Base_Tool {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing ) {
      if ( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      this.SuspendLayout();
      //
      // DW_Base_Tool
      //
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size( 292, 273 );
      this.Font = new System.Drawing.Font( "MS UI Gothic", 9F,
        System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
      this.Name = "DW_Base_Tool";
      this.ShowIcon = false;
      this.ResumeLayout( false );
    }
  }
}
