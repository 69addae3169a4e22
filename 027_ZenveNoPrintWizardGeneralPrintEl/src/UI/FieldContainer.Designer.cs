namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
  partial class FieldContainer
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) )
        components.Dispose();
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.panel = new System.Windows.Forms.FlowLayoutPanel();
      this.SuspendLayout();
      // 
      // panel
      // 
      this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
      this.panel.Location = new System.Drawing.Point( 0, 0 );
      this.panel.Margin = new System.Windows.Forms.Padding( 0 );
      this.panel.Name = "panel";
      this.panel.Size = new System.Drawing.Size( 242, 161 );
      this.panel.TabIndex = 0;
      this.panel.Resize += new System.EventHandler( this.panel_Resize );
      // 
      // FieldContainer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.panel );
      this.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel );
      this.Name = "FieldContainer";
      this.Size = new System.Drawing.Size( 242, 161 );
      this.ResumeLayout( false );
    }

    private System.Windows.Forms.FlowLayoutPanel panel;
  }
}
