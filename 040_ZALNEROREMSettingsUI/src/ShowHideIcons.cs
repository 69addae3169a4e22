/*
 * Dialog that lets the user tick which icons to show. The two-argument constructor lays out each
 * supplied icon control in a flow panel, followed by a row of check boxes. Each row has one box
 * per child icon whose Tag is a known IconItems value, pre-ticked from a flag set. Clicking OK
 * gathers the ticked boxes back into iconsState and sets DialogResult to OK, after which the
 * caller reads IconsState. Check-box rows are found again only by their Tag marker, so
 * construction and collection must agree on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using HitRemCommon = REMCommon.Properties;
using REMCommon;

namespace ZALNERO.REM.SettingsUI
{
    using Common = ZenveNo;
    /// <summary>
    /// Show or Hide Icons 
    /// </summary>
    public class ShowHideIcons : Common.UI.GradientForm
    {
        #region Private Members
        /// <summary>
        /// Icons state
        /// </summary>
        private IconItems iconsState;
        /// <summary>
        /// Designer
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Common.UI.Button okButton;
        /// <summary>
        /// Receives, in order, each icon control followed by its check-box row, so each row sits
        /// under the icons it belongs to.
        /// </summary>
        private Common.UI.FlowPanel flowPanel;
        private Common.UI.FlowPanel packagePanel;

        #endregion

        #region Contructor
        /// <summary>
        /// Default contructor
        /// </summary>
        public ShowHideIcons()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="iconstate">Icons to show as checked</param>
        /// <param name="list">Icon controls</param>
        public ShowHideIcons(IconItems iconstate, List<Control> list)
        {
            InitializeComponent();
            foreach (Control iconControl in list)
            {
                flowPanel.Controls.Add(iconControl);
          
                


                // The row copies the icon control's width, margin and padding so the boxes line up
                // under the images; Tag 42 is the marker CollectCheckedIcons searches for.
                Common.UI.Panel checkBoxPanel = new Common.UI.Panel();
                checkBoxPanel.Height = 20;
                checkBoxPanel.Width = iconControl.Width;
                checkBoxPanel.Margin = iconControl.Margin;
                checkBoxPanel.Padding = iconControl.Padding;
                checkBoxPanel.Tag = 42;
                foreach (Control icon in iconControl.Controls) //Collect the icons with checkbox on the Icon images
                {
                    // Every child of an icon control must carry an IconItems value in its Tag; a
                    // null or differently typed Tag makes this unboxing throw.
                    IconItems iconItem = (IconItems)icon.Tag;
                    if (iconItem != IconItems.UNKNOWN)
                    {
                        Common.UI.CheckBox checkBox = new Common.UI.CheckBox();
                        checkBox.Text = "";
                        checkBox.AutoSize = true;
                        checkBox.Tag = iconItem;
                        // IconItems is combined as bit flags: the box starts ticked when this
                        // item's bit is set in iconstate.
                        checkBox.Checked = (iconstate & iconItem) > 0;
                        // Centres the box under its icon: an icon 40 pixels wide gives 40 / 2 - 5
                        // = 15, so the box starts 15 pixels right of the icon's left edge.
                        int offset = icon.Width / 2 - 5;

                        //Only IconItems.CIC should have a shift to right that moves it to the center, this 25 is defined bu measuring images
                        if (iconItem == IconItems.CIC)
                        {
                            offset = 25;
                        }

                        int x = icon.Location.X + offset;
                        // Each row panel holds one line of boxes, so all of them sit at its top.
                        int y = 0;
                        checkBox.Location = new Point(x, y);
                        checkBoxPanel.Controls.Add(checkBox);
                    }
                }
                flowPanel.Controls.Add(checkBoxPanel);
            }

        }
        #endregion

        /// <summary>
        /// Read by the caller after OK; it is written only here and by CollectCheckedIcons, since
        /// the constructor's iconstate argument only ticks boxes.
        /// </summary>
        public IconItems IconsState
        {
            get { return iconsState; }
            set { iconsState = value; }
        }

        /// <summary>
        /// Identify checked icons to show
        /// </summary>
        private void CollectCheckedIcons()
        {
            bool setValue = true;
            bool anyChecked = false;
            foreach (Control panel in flowPanel.Controls)
            {
                // Skips the icon controls themselves; only rows tagged by the constructor are
                // searched.
                if (panel.Tag is int && (int)panel.Tag == 42)
                {
                    foreach (Control child in panel.Controls)
                    {
                        if (child is Common.UI.CheckBox && ((Common.UI.CheckBox)child).Checked)
                        {
                            IconItems iconItem = (IconItems)child.Tag;
                            if (iconItem != IconItems.UNKNOWN)
                            {
                                // The first ticked box replaces iconsState outright and later ones
                                // are ORed in, so the result is exactly the ticked set; with
                                // nothing ticked, iconsState keeps its previous value.
                                if (anyChecked == false)
                                {
                                    iconsState = iconItem;
                                    anyChecked = true;
                                }
                                else if (anyChecked == setValue)
                                {
                                    iconsState |= iconItem;
                                }
                            }
                        }
                    }

                }
            }
        }


        #region Event Handlers
        /// <summary>
        /// Ok Button Click
        /// </summary>
        private void OKButtonClick(object sender, EventArgs e)
        {
            // Collect first, because setting DialogResult ends a modal ShowDialog and the caller
            // then reads IconsState.
            CollectCheckedIcons();
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion





        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowHideIcons));
            this.okButton = new ZenveNo.UI.Button();
            this.flowPanel = new ZenveNo.UI.FlowPanel();
            this.packagePanel = new ZenveNo.UI.FlowPanel();
            this.packagePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.OKButtonClick);
            // 
            // flowPanel
            // 
            resources.ApplyResources(this.flowPanel, "flowPanel");
            this.flowPanel.BackColor = System.Drawing.Color.Transparent;
            this.flowPanel.MinimumSize = new System.Drawing.Size(200, 200);
            this.flowPanel.Name = "flowPanel";
            // 
            // packagePanel
            // 
            resources.ApplyResources(this.packagePanel, "packagePanel");
            this.packagePanel.BackColor = System.Drawing.Color.Transparent;
            this.packagePanel.Controls.Add(this.flowPanel);
            this.packagePanel.Controls.Add(this.okButton);
            this.packagePanel.Name = "packagePanel";
            // 
            // ShowHideIcons
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.packagePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ShowHideIcons";
            this.packagePanel.ResumeLayout(false);
            this.packagePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
