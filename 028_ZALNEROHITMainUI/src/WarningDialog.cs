/*
 * Shows a modal warning chosen by a hardware warning code. The constructor builds the designer
 * layout, then sets the title and message from string resources. It shows either the Ignore and
 * Stop pair for excess noise or a lone OK button for an out-of-limit curve. For any other code,
 * the designer text and all three buttons stay as loaded. Each button handler sets DialogResult
 * and closes the form, so the caller reads the user's choice from the result of ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo;
using ZenveNo.UI;

namespace ZALNERO.HIT.MainUI
{
    public class WarningDialog : ZenveNo.UI.GradientForm
    {
        private ZenveNo.UI.Button buttonOk;
        private ZenveNo.UI.Label labelWarningText;
        private ZenveNo.UI.Button buttonStop;
        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.Button buttonIgnore;

        public WarningDialog()
        {
            InitializeComponent();
        }

        public WarningDialog(ZenveNo.GeneralHardware.HitRem.WarningCode code)
        {
            lock (this)
            {
                InitializeComponent();
                this.StartPosition = FormStartPosition.Manual;

                Text = ZALNERO.HIT.HITCommon.Properties.Resource.textWarning;
                if (code == ZenveNo.GeneralHardware.HitRem.WarningCode.TooMuchNoise)
                {
                    labelWarningText.Text = ZALNERO.HIT.HITCommon.Properties.Resource.textTooMuchNoise;
                    buttonIgnore.Text = ZALNERO.HIT.HITCommon.Properties.Resource.textIgnore;
                    buttonStop.Text = ZALNERO.HIT.HITCommon.Properties.Resource.textStop;
                    // Hiding OK leaves only Ignore (continue) or Stop (abort) as the user's
                    // choices.
                    buttonOk.Visible = false;
                }
                else if (code == ZenveNo.GeneralHardware.HitRem.WarningCode.CurveOutOfLimit)
                {
                    labelWarningText.Text = ZALNERO.HIT.HITCommon.Properties.Resource.textCurveOutOfLimit;
                    // Only OK stays visible, so this case can only end with DialogResult.OK.
                    buttonIgnore.Visible = false;
                    buttonStop.Visible = false;
                    buttonOk.Text = ZALNERO.HIT.HITCommon.Properties.Resource.textOk;
                }

                this.StartPosition = FormStartPosition.CenterParent;
            }
        }

        private void buttonIgnore_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
            this.Close();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // buttonStop gets no DialogResult in InitializeComponent, so this handler alone maps
            // Stop to Abort.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Освобождение всех используемых ресурсов.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarningDialog));
            this.labelWarningText = new ZenveNo.UI.Label();
            this.buttonIgnore = new ZenveNo.UI.Button();
            this.buttonStop = new ZenveNo.UI.Button();
            this.buttonOk = new ZenveNo.UI.Button();
            this.SuspendLayout();
            // 
            // labelWarningText
            // 
            resources.ApplyResources(this.labelWarningText, "labelWarningText");
            this.labelWarningText.Name = "labelWarningText";
            this.labelWarningText.PaintType = ZenveNo.UI.Label.PaintTypes.GradientVerticalInverted;
            this.labelWarningText.RequiredColor = System.Drawing.Color.White;
            this.labelWarningText.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonIgnore
            // 
            this.buttonIgnore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.buttonIgnore.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonIgnore, "buttonIgnore");
            this.buttonIgnore.Name = "buttonIgnore";
            this.buttonIgnore.Click += new System.EventHandler(this.buttonIgnore_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonStop, "buttonStop");
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // WarningDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelWarningText);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonIgnore);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "WarningDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
