/*
 * Shows a fixed dialog of radio buttons, one for each module, that reads and writes a Modules flag
 * value. Each button's Tag holds the name of the Modules member it stands for. The Modules
 * constructor checks the buttons whose flags are set, and GetModules ORs together the parsed Tags
 * of the checked buttons. The OK button is both the form's AcceptButton and a DialogResult.OK
 * button, so a caller can show the dialog and then read GetModules.
 */
using ZenveNo.PrintWizard.GeneralPrintElements.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
    public class ModuleSelectorName : ZenveNo.UI.GradientForm
    {
        /// <summary>
        /// Only disposed when it is not null; InitializeComponent never assigns it.
        /// </summary>
        private IContainer components;
        private ZenveNo.UI.GroupBox groupModules;
        private ZenveNo.UI.RadioButton radAUD;
        private System.Diagnostics.Process process1;
        private ZenveNo.UI.Button btnOk;
        private ZenveNo.UI.RadioButton radImped;
        private ZenveNo.UI.RadioButton radRem;
        private ZenveNo.UI.RadioButton radHIT;
        private ZenveNo.UI.RadioButton radDPOAE;
        private ZenveNo.UI.RadioButton radABRis;
        private ZenveNo.UI.RadioButton radVO;
        private ZenveNo.UI.RadioButton radTEOAE;

        #region Public properties

        /// <summary>
        /// Starts from Modules.Undefined, so with no button checked that is the result. Each Tag is
        /// parsed case-insensitively by member name, and a Tag that names no member makes
        /// Enum.Parse throw.
        /// </summary>
        public Modules GetModules
        {
            get
            {
                Modules v = Modules.Undefined;
                if (radAUD.Checked) v |= (Modules)Enum.Parse(typeof(Modules), (string)radAUD.Tag, true);
                if (radRem.Checked) v |= (Modules)Enum.Parse(typeof(Modules), (string)radRem.Tag, true);
                if (radHIT.Checked) v |= (Modules)Enum.Parse(typeof(Modules), (string)radHIT.Tag, true);
                if (radImped.Checked) v |= (Modules)Enum.Parse(typeof(Modules), (string)radImped.Tag, true);
                if (radDPOAE.Checked) v |= (Modules)Enum.Parse(typeof(Modules), (string)radDPOAE.Tag, true);
                if (radTEOAE.Checked) v |= (Modules)Enum.Parse(typeof(Modules), (string)radTEOAE.Tag, true);
                if (radABRis.Checked) v |= (Modules)Enum.Parse(typeof(Modules), (string)radABRis.Tag, true);
                if (radVO.Checked) v |= (Modules)Enum.Parse(typeof(Modules), (string)radVO.Tag, true);


                return v;
            }
        }

        #endregion Public properties

        #region Constructor

        /// <summary>
        /// Initialize a new instance of ModuleSelectorName class.
        /// </summary>
        public ModuleSelectorName()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor first so the radio buttons exist before they are
        /// checked. A button is checked when its flag is present in id; for example, id = AUD | HIT
        /// checks radAUD and radHIT.
        /// </summary>
        public ModuleSelectorName(Modules id) : this()
        {
            radAUD.Checked  = ((id & Modules.AUD)   != 0);
            radRem.Checked  = ((id & Modules.REM)   != 0);
            radHIT.Checked  = ((id & Modules.HIT)   != 0);
            radImped.Checked = ((id & Modules.IMP)   != 0);
            radDPOAE.Checked = ((id & Modules.DPOAE) != 0);
            radTEOAE.Checked = ((id & Modules.TEOAE) != 0);
            radABRis.Checked = ((id & Modules.ABRIS) != 0);
            radVO.Checked    = ((id & Modules.VO) != 0);
        }

        #endregion Constructor

        #region Destructor.


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes child components only on an explicit dispose, never from a finalizer path,
            // before letting the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Destructor.

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ModuleSelector));
            this.groupModules = new ZenveNo.UI.GroupBox();
            this.radVO = new ZenveNo.UI.RadioButton();
            this.radABRis = new ZenveNo.UI.RadioButton();
            this.radDPOAE = new ZenveNo.UI.RadioButton();
            this.radImped = new ZenveNo.UI.RadioButton();
            this.radRem = new ZenveNo.UI.RadioButton();
            this.radHIT = new ZenveNo.UI.RadioButton();
            this.radAUD = new ZenveNo.UI.RadioButton();
            this.btnOk = new ZenveNo.UI.Button();
            this.process1 = new System.Diagnostics.Process();
            this.radTEOAE = new ZenveNo.UI.RadioButton();
            this.groupModules.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupModules
            // 
            this.groupModules.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupModules.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupModules.Controls.Add(this.radTEOAE);
            this.groupModules.Controls.Add(this.radVO);
            this.groupModules.Controls.Add(this.radABRis);
            this.groupModules.Controls.Add(this.radDPOAE);
            this.groupModules.Controls.Add(this.radImped);
            this.groupModules.Controls.Add(this.radRem);
            this.groupModules.Controls.Add(this.radHIT);
            this.groupModules.Controls.Add(this.radAUD);
            resources.ApplyResources(this.groupModules, "groupModules");
            this.groupModules.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupModules.Name = "groupModules";
            this.groupModules.TabStop = false;
            // 
            // radVO
            // 
            resources.ApplyResources(this.radVO, "radVO");
            this.radVO.ForeColor = System.Drawing.Color.White;
            this.radVO.MinimumSize = new System.Drawing.Size(0, 0);
            this.radVO.Name = "radVO";
            this.radVO.Tag = "VO";
            this.radVO.UseVisualStyleBackColor = true;
            // 
            // radABRis
            // 
            resources.ApplyResources(this.radABRis, "radABRis");
            this.radABRis.ForeColor = System.Drawing.Color.White;
            this.radABRis.MinimumSize = new System.Drawing.Size(0, 0);
            this.radABRis.Name = "radABRis";
            this.radABRis.Tag = "ABRIS";
            this.radABRis.UseVisualStyleBackColor = true;
            // 
            // radDPOAE
            // 
            resources.ApplyResources(this.radDPOAE, "radDPOAE");
            this.radDPOAE.ForeColor = System.Drawing.Color.White;
            this.radDPOAE.MinimumSize = new System.Drawing.Size(0, 0);
            this.radDPOAE.Name = "radDPOAE";
            this.radDPOAE.Tag = "DPOAE";
            this.radDPOAE.UseVisualStyleBackColor = true;
            // 
            // radImped
            // 
            resources.ApplyResources(this.radImped, "radImped");
            this.radImped.ForeColor = System.Drawing.Color.White;
            this.radImped.MinimumSize = new System.Drawing.Size(0, 0);
            this.radImped.Name = "radImped";
            this.radImped.Tag = "IMP";
            this.radImped.UseVisualStyleBackColor = true;
            // 
            // radRem
            // 
            resources.ApplyResources(this.radRem, "radRem");
            this.radRem.ForeColor = System.Drawing.Color.White;
            this.radRem.MinimumSize = new System.Drawing.Size(0, 0);
            this.radRem.Name = "radRem";
            this.radRem.Tag = "REM";
            this.radRem.UseVisualStyleBackColor = true;
            // 
            // radHIT
            // 
            resources.ApplyResources(this.radHIT, "radHIT");
            this.radHIT.ForeColor = System.Drawing.Color.White;
            this.radHIT.MinimumSize = new System.Drawing.Size(0, 0);
            this.radHIT.Name = "radHIT";
            this.radHIT.Tag = "HIT";
            this.radHIT.UseVisualStyleBackColor = true;
            // 
            // radAUD
            // 
            resources.ApplyResources(this.radAUD, "radAUD");
            this.radAUD.ForeColor = System.Drawing.Color.White;
            this.radAUD.MinimumSize = new System.Drawing.Size(0, 0);
            this.radAUD.Name = "radAUD";
            this.radAUD.Tag = "AUD";
            this.radAUD.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // radTEOAE
            // 
            resources.ApplyResources(this.radTEOAE, "radTEOAE");
            this.radTEOAE.ForeColor = System.Drawing.Color.White;
            this.radTEOAE.MinimumSize = new System.Drawing.Size(0, 0);
            this.radTEOAE.Name = "radTEOAE";
            this.radTEOAE.Tag = "TEOAE";
            this.radTEOAE.UseVisualStyleBackColor = true;
            // 
            // ModuleSelector
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupModules);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModuleSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.groupModules.ResumeLayout(false);
            this.groupModules.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
