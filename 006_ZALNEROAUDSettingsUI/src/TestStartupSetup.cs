/*
 * A blank user control configured only by InitializeComponent, which applies its stored resources,
 * disables automatic scaling, sets a dark system background and enables double buffering while
 * layout is suspended.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZALNERO.AUD.SettingsUI
{
    public class TestStartupSetup : UserControl
    {
        #region windows formular code
        private System.ComponentModel.IContainer components;

        public TestStartupSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this check keeps
            // disposal from throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestStartupSetup));
            this.SuspendLayout();
            // 
            // TestStartupSetup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;

            this.DoubleBuffered = true;
            this.Name = "TestStartupSetup";
            this.ResumeLayout(false);
        }
    
        #endregion

        #endregion
        
    }
}
