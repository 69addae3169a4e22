/*
 * A user control that offers a choice of left, center or right alignment as three radio buttons
 * set in one table row inside a rounded, translucent panel. The HorizontalAlignment property reads
 * and writes that choice through the buttons' Checked state. Every button's CheckedChanged goes to
 * one shared handler, which raises TextAlignChanged so a host can react to a new alignment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.UI;

namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
    public class HorizontalAlign : UserControl
    {
        #region Class Fields

        private IContainer components = null;
        private ZenveNo.UI.Panel panel;
        private ZenveNo.UI.RadioButton radioButtonRight;
        private ZenveNo.UI.RadioButton radioButtonCenter;
        private ZenveNo.UI.RadioButton radioButtonLeft;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel;

        #endregion Class Fields

        #region Class Properties

        /// <summary>
        /// Carries no value: handlers read HorizontalAlignment to learn the current choice.
        /// </summary>
        [Browsable(true)]
        [Category("Property Changed")]
        public event EventHandler TextAlignChanged;

        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                // Right is checked first, then Center; if neither is checked, Left is returned,
                // even when no button is checked at all.
                if (radioButtonRight.Checked)
                    return HorizontalAlignment.Right;
                else if (radioButtonCenter.Checked)
                    return HorizontalAlignment.Center;
                return HorizontalAlignment.Left;
            }
            set
            {
                switch (value)
                {
                    case HorizontalAlignment.Left:
                        radioButtonLeft.Checked = true;
                        break;
                    // Values outside the three named ones, for example an integer cast to the
                    // enum, fall to default and select Center, the same button checked at
                    // construction.
                    case HorizontalAlignment.Center:
                    default:
                        radioButtonCenter.Checked = true;
                        break;
                    case HorizontalAlignment.Right:
                        radioButtonRight.Checked = true;
                        break;
                }
            }
        }

        #endregion Class Properties

        #region Class Constructor

        public HorizontalAlign()
        {
            InitializeComponent();
        }

        #endregion Class Constructor

        #region Control Events

        /// <summary>
        /// Shared by all three buttons, so a single user click can raise TextAlignChanged more than
        /// once, once for each button whose Checked state changes.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Skips raising when nothing has subscribed, so no null delegate is invoked.
            if (TextAlignChanged != null)
                TextAlignChanged(this, new EventArgs());
        }

        #endregion Control Events

        #region Inherited Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed. 
        /// Otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Inherited Methods

        #region Component Designer generated code

        /// <summary>
        /// The buttons are added left, right, center, but placed in columns 0, 2 and 1, so on
        /// screen they read left, center, right.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HorizontalAlign));
            this.panel = new ZenveNo.UI.Panel();
            this.tableLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
            this.radioButtonLeft = new ZenveNo.UI.RadioButton();
            this.radioButtonRight = new ZenveNo.UI.RadioButton();
            this.radioButtonCenter = new ZenveNo.UI.RadioButton();
            this.panel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = Color.FromArgb(60, 255, 255, 255);
            this.panel.Controls.Add(this.tableLayoutPanel);
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            this.panel.RoundCorners = Corners.All;
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.radioButtonLeft, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.radioButtonRight, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.radioButtonCenter, 1, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // radioButtonLeft
            // 
            resources.ApplyResources(this.radioButtonLeft, "radioButtonLeft");
            this.radioButtonLeft.ForeColor = Color.White;
            this.radioButtonLeft.Image = null;
            this.radioButtonLeft.Name = "radioButtonLeft";
            this.radioButtonLeft.UseVisualStyleBackColor = true;
            this.radioButtonLeft.CheckedChanged += new EventHandler(this.RadioButton_CheckedChanged);
            // 
            // radioButtonRight
            // 
            resources.ApplyResources(this.radioButtonRight, "radioButtonRight");
            this.radioButtonRight.ForeColor = Color.White;
            this.radioButtonRight.Image = null;
            this.radioButtonRight.Name = "radioButtonRight";
            this.radioButtonRight.UseVisualStyleBackColor = true;
            this.radioButtonRight.CheckedChanged += new EventHandler(this.RadioButton_CheckedChanged);
            // 
            // radioButtonCenter
            // 
            resources.ApplyResources(this.radioButtonCenter, "radioButtonCenter");
            this.radioButtonCenter.Checked = true;
            this.radioButtonCenter.ForeColor = Color.White;
            this.radioButtonCenter.Image = null;
            this.radioButtonCenter.Name = "radioButtonCenter";
            this.radioButtonCenter.TabStop = true;
            this.radioButtonCenter.UseVisualStyleBackColor = true;
            this.radioButtonCenter.CheckedChanged += new EventHandler(this.RadioButton_CheckedChanged);
            // 
            // HorizontalAlign
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.MinimumSize = new Size(286, 36);
            this.Name = "HorizontalAlign";
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
