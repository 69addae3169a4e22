/*
 * Shows a fixed-size dialog of check boxes for picking a set of Modules flags and returns the
 * choice as one combined value. The constructor that takes a Modules value ticks each box whose
 * flag is set. HideModules can hide boxes for modules that are not offered. After the dialog
 * closes, GetModules rebuilds the value from the ticked boxes. OK is the accept button and returns
 * DialogResult.OK. Each box maps to its flag through its Tag string, set in InitializeComponent,
 * so each Tag must name a Modules member.
 */
namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ZenveNo.PrintWizard.GeneralPrintElements.Data;
    using ZenveNo.UI;
    using Button = ZenveNo.UI.Button;
    using CheckBox = ZenveNo.UI.CheckBox;
    using GroupBox = ZenveNo.UI.GroupBox;

    public class ModuleSelector : GradientForm
    {
        private IContainer components;
        private GroupBox gbModules;
        private CheckBox ckAUD;
        private Button OKButton;
        private CheckBox cbImpedance;
        private CheckBox ckHIT;
        private CheckBox ckREM;
        private CheckBox ckDPOAE;
        private CheckBox ckABR;
        private CheckBox ckVO;
        private Process process1;
        private CheckBox ckTEOAE;

        /// <summary>
        /// Starts from Modules.Undefined and ORs in one flag for each checked box, parsing that
        /// box's Tag case-insensitively as a Modules name. For example, with ckAUD and ckVO checked
        /// the result is Undefined | AUD | VO. Only Checked is tested, so a hidden box that is
        /// still checked is included.
        /// </summary>
        public Modules GetModules
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Modules undefined = Modules.Undefined;
                if (this.ckAUD.Checked)
                {
                    undefined |= (Modules) Enum.Parse(typeof(Modules), (string) this.ckAUD.Tag, true);
                }
                if (this.ckREM.Checked)
                {
                    undefined |= (Modules) Enum.Parse(typeof(Modules), (string) this.ckREM.Tag, true);
                }
                if (this.ckHIT.Checked)
                {
                    undefined |= (Modules) Enum.Parse(typeof(Modules), (string) this.ckHIT.Tag, true);
                }
                if (this.cbImpedance.Checked)
                {
                    undefined |= (Modules) Enum.Parse(typeof(Modules), (string) this.cbImpedance.Tag, true);
                }
                if (this.ckDPOAE.Checked)
                {
                    undefined |= (Modules) Enum.Parse(typeof(Modules), (string) this.ckDPOAE.Tag, true);
                }
                if (this.ckTEOAE.Checked)
                {
                    undefined |= (Modules) Enum.Parse(typeof(Modules), (string) this.ckTEOAE.Tag, true);
                }
                if (this.ckABR.Checked)
                {
                    undefined |= (Modules) Enum.Parse(typeof(Modules), (string) this.ckABR.Tag, true);
                }
                if (this.ckVO.Checked)
                {
                    undefined |= (Modules) Enum.Parse(typeof(Modules), (string) this.ckVO.Tag, true);
                }
                return undefined;
            }
        }

        /// <summary>
        /// Write-only; it sets the caption of the group box that holds the check boxes.
        /// </summary>
        public string GroupBoxText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.gbModules.Text = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleSelector()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs after the parameterless constructor so the boxes already exist. Each box is ticked
        /// when its flag's bits overlap id, and bits outside the eight tested flags are ignored.
        /// For example, id = AUD | IMP ticks ckAUD and cbImpedance and leaves the other six
        /// cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleSelector(Modules id) : this()
        {
            this.ckAUD.Checked = (id & Modules.AUD) != 0;
            this.ckREM.Checked = (id & Modules.REM) != 0;
            this.ckHIT.Checked = (id & Modules.HIT) != 0;
            this.cbImpedance.Checked = (id & Modules.IMP) != 0;
            this.ckDPOAE.Checked = (id & Modules.DPOAE) != 0;
            this.ckTEOAE.Checked = (id & Modules.TEOAE) != 0;
            this.ckABR.Checked = (id & Modules.ABRIS) != 0;
            this.ckVO.Checked = (id & Modules.VO) != 0;
        }

        /// <summary>
        /// Hides the box for each listed module by exact value. An item that matches none of the
        /// eight cases is skipped, a duplicate just hides the same box again, and an empty list
        /// leaves every box visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HideModules(List<Modules> list)
        {
            foreach (Modules modules in list)
            {
                Modules modules2 = modules;
                switch (modules2)
                {
                    case Modules.AUD:
                        this.ckAUD.Visible = false;
                        break;

                    case Modules.HIT:
                        this.ckHIT.Visible = false;
                        break;

                    case Modules.REM:
                        this.ckREM.Visible = false;
                        break;

                    case Modules.IMP:
                        this.cbImpedance.Visible = false;
                        break;

                    case Modules.TEOAE:
                        this.ckTEOAE.Visible = false;
                        break;

                    case Modules.DPOAE:
                        this.ckDPOAE.Visible = false;
                        break;

                    case Modules.ABRIS:
                        this.ckABR.Visible = false;
                        break;

                    case Modules.VO:
                        this.ckVO.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base form release its own resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and loads their layout and text from the form's resources. It also
        /// gives each box the Tag that GetModules parses, so changing a Tag changes which flag that
        /// box yields. The form becomes a top-most dialog that cannot be resized, minimized or
        /// maximized and does not appear in the taskbar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ModuleSelector));
            this.gbModules = new GroupBox();
            this.ckTEOAE = new CheckBox();
            this.ckVO = new CheckBox();
            this.ckABR = new CheckBox();
            this.ckDPOAE = new CheckBox();
            this.cbImpedance = new CheckBox();
            this.ckHIT = new CheckBox();
            this.ckREM = new CheckBox();
            this.ckAUD = new CheckBox();
            this.OKButton = new Button();
            this.process1 = new Process();
            this.gbModules.SuspendLayout();
            base.SuspendLayout();
            this.gbModules.CaptionFormat = default(Wrap);
            this.gbModules.CaptionTextAlign = HorizontalAlignment.Left;
            this.gbModules.Controls.Add(this.ckTEOAE);
            this.gbModules.Controls.Add(this.ckVO);
            this.gbModules.Controls.Add(this.ckABR);
            this.gbModules.Controls.Add(this.ckDPOAE);
            this.gbModules.Controls.Add(this.cbImpedance);
            this.gbModules.Controls.Add(this.ckHIT);
            this.gbModules.Controls.Add(this.ckREM);
            this.gbModules.Controls.Add(this.ckAUD);
            manager.ApplyResources(this.gbModules, "gbModules");
            this.gbModules.Name = "gbModules";
            this.gbModules.TabStop = false;
            manager.ApplyResources(this.ckTEOAE, "ckTEOAE");
            this.ckTEOAE.ForeColor = Color.White;
            this.ckTEOAE.Name = "ckTEOAE";
            this.ckTEOAE.Tag = "TEOAE";
            this.ckTEOAE.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.ckVO, "ckVO");
            this.ckVO.ForeColor = Color.White;
            this.ckVO.Name = "ckVO";
            this.ckVO.Tag = "VO";
            this.ckVO.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.ckABR, "ckABR");
            this.ckABR.ForeColor = Color.White;
            this.ckABR.Name = "ckABR";
            this.ckABR.Tag = "ABRIS";
            this.ckABR.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.ckDPOAE, "ckDPOAE");
            this.ckDPOAE.ForeColor = Color.White;
            this.ckDPOAE.Name = "ckDPOAE";
            this.ckDPOAE.Tag = "DPOAE";
            this.ckDPOAE.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.cbImpedance, "cbImpedance");
            this.cbImpedance.ForeColor = Color.White;
            this.cbImpedance.Name = "cbImpedance";
            this.cbImpedance.Tag = "IMP";
            this.cbImpedance.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.ckHIT, "ckHIT");
            this.ckHIT.ForeColor = Color.White;
            this.ckHIT.Name = "ckHIT";
            this.ckHIT.Tag = "HIT";
            this.ckHIT.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.ckREM, "ckREM");
            this.ckREM.ForeColor = Color.White;
            this.ckREM.Name = "ckREM";
            this.ckREM.Tag = "REM";
            this.ckREM.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.ckAUD, "ckAUD");
            this.ckAUD.ForeColor = Color.White;
            this.ckAUD.Name = "ckAUD";
            this.ckAUD.Tag = "AUD";
            this.ckAUD.UseVisualStyleBackColor = true;
            this.OKButton.DialogResult = DialogResult.OK;
            this.OKButton.ImageTransparentColor = Color.Empty;
            manager.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.Name = "OKButton";
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            base.AcceptButton = this.OKButton;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.OKButton);
            base.Controls.Add(this.gbModules);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ModuleSelector";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.TopMost = true;
            this.gbModules.ResumeLayout(false);
            this.gbModules.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
