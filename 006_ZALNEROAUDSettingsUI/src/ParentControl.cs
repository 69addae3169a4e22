/*
 * Base user control for settings panels. It keeps a customizable reference and a shortcut
 * collection for derived controls, and a static availability object shared by every instance.
 * Read-only mode disables the whole control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon;
using System.Windows;
using ZALNERO.AUD.AUDLogic.FeatureStrategies;
using AEROAudioAdvancedEditor;
using ZALNERO.AUD.AUDLogic.DataLogic;

namespace ZALNERO.AUD.SettingsUI
{
    public class ParentControl : UserControl
    {
        protected ICustomizable interfaceCustomizable;
        protected AUDCommon.Shortcuts shortcutDictionary;

        protected ICustomizable Customizable { get { return this.interfaceCustomizable; } }
        protected AUDCommon.Shortcuts ShortcutDictionary { get { return this.shortcutDictionary; } }

        /// <summary>
        /// Static, so setting it from any panel changes the value that all panels see.
        /// </summary>
        public static IAvailability AvailabilityInfo { get; set; }


        protected ParentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set the read only mode
        /// </summary>
        public virtual void ReadOnly(bool readOnly)
        {
            // Disabling a WinForms control also disables its children, so derived panels need no
            // extra read-only handling.
            if (readOnly)
            {
                this.Enabled = false;
            }
            else
            {
                this.Enabled = true;
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParentControl));
            this.SuspendLayout();
            // 
            // ParentSettings
            // 
            this.DoubleBuffered = true;
            this.Name = "ParentSettings";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }
    }
}
