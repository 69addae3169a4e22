/*
 * Hosts the WPF keyboard setup view inside a Windows Forms ParentControl through an ElementHost
 * that fills the control. The view is built lazily on the first Initialize call from the hardware
 * type and settings given to the constructor. Until then Settings returns those constructor
 * settings, and afterwards the view's own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using ZALNERO.AUD.AUDLogic.FeatureStrategies;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZALNERO.AUD.SettingsUI.Properties;

namespace ZALNERO.AUD.SettingsUI.KeyboardSetup
{
    public class AudKeyboardSetupWrap : ParentControl
    {
        #region Members

        /// <summary>
        /// Set once the hosted view exists; later Initialize calls return early and keep that view.
        /// </summary>
        private bool isInitialize;
        private readonly HardwareType hardwareType;
        private readonly AudiometerKeyboardSettings defaultSettings;
        private ElementHost elementHost;
        AudKeyboardSetup audKeyboardSetup;

        #endregion //Members

        #region Constructor


        [MethodImpl(MethodImplOptions.NoInlining)]
        public AudKeyboardSetupWrap(HardwareType hardwareType, AudiometerKeyboardSettings settings)
        {
            InitializeComponent();
            this.hardwareType = hardwareType;
            defaultSettings = settings;
        }
        #endregion //Constructor

        #region Public

        public AudiometerKeyboardSettings Settings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return audKeyboardSetup != null ? audKeyboardSetup.Settings : defaultSettings; }
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Gives the localized resource text instead of the type name.
            return Resources.textAudiometerKeyboardSetup;
        }

        // Initialize.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (isInitialize)
                return;

            // The view is built and filled before it is placed in the host, so it appears already
            // populated.
            audKeyboardSetup = new AudKeyboardSetup();
            audKeyboardSetup.Initialize(hardwareType, defaultSettings);
            elementHost.Child = audKeyboardSetup;
            isInitialize = true;
            // Lets pending window messages run, so the host can lay out and paint the new view
            // before the cursor goes back to normal.
            Application.DoEvents();
            Cursor.Current = Cursors.Default;
        }

        #endregion //Public

        #region protected

        private IContainer components = null;

        // Clean up any resources being used.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHost
            // 
            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Location = new System.Drawing.Point(0, 0);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(733, 607);
            this.elementHost.TabIndex = 0;
            this.elementHost.Text = "elementHost1";
            this.elementHost.Child = null;
            // 
            // AudKeyboardSetupWrap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.elementHost);
            this.Name = "AudKeyboardSetup";
            this.Size = new System.Drawing.Size(733, 607);
            this.ResumeLayout(false);

        }

        #endregion //protected
    }
}
