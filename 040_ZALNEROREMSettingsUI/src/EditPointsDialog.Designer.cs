namespace ZALNERO.REM.SettingsUI
{
    partial class EditPointsDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPointsDialog));
            this.tableLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
            this.i250TextBox = new ZenveNo.UI.TextBox();
            this.i125TextBox = new ZenveNo.UI.TextBox();
            this.i10000TextBox = new ZenveNo.UI.TextBox();
            this.i8000TextBox = new ZenveNo.UI.TextBox();
            this.i6000TextBox = new ZenveNo.UI.TextBox();
            this.i4000TextBox = new ZenveNo.UI.TextBox();
            this.i3000TextBox = new ZenveNo.UI.TextBox();
            this.i2000TextBox = new ZenveNo.UI.TextBox();
            this.i1500TextBox = new ZenveNo.UI.TextBox();
            this.i1000TextBox = new ZenveNo.UI.TextBox();
            this.i750TextBox = new ZenveNo.UI.TextBox();
            this.label10000 = new ZenveNo.UI.Label();
            this.label8000 = new ZenveNo.UI.Label();
            this.label6000 = new ZenveNo.UI.Label();
            this.label4000 = new ZenveNo.UI.Label();
            this.label3000 = new ZenveNo.UI.Label();
            this.label2000 = new ZenveNo.UI.Label();
            this.label1500 = new ZenveNo.UI.Label();
            this.label1000 = new ZenveNo.UI.Label();
            this.label750 = new ZenveNo.UI.Label();
            this.label500 = new ZenveNo.UI.Label();
            this.label250 = new ZenveNo.UI.Label();
            this.label125 = new ZenveNo.UI.Label();
            this.frequencyLabel = new ZenveNo.UI.Label();
            this.valueLabel = new ZenveNo.UI.Label();
            this.i500TextBox = new ZenveNo.UI.TextBox();
            this.cancelButton = new ZenveNo.UI.Button();
            this.okButton = new ZenveNo.UI.Button();
            this.selectBothEarsCheckBox = new ZenveNo.UI.CheckBox();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.i250TextBox, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.i125TextBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.i10000TextBox, 12, 1);
            this.tableLayoutPanel.Controls.Add(this.i8000TextBox, 11, 1);
            this.tableLayoutPanel.Controls.Add(this.i6000TextBox, 10, 1);
            this.tableLayoutPanel.Controls.Add(this.i4000TextBox, 9, 1);
            this.tableLayoutPanel.Controls.Add(this.i3000TextBox, 8, 1);
            this.tableLayoutPanel.Controls.Add(this.i2000TextBox, 7, 1);
            this.tableLayoutPanel.Controls.Add(this.i1500TextBox, 6, 1);
            this.tableLayoutPanel.Controls.Add(this.i1000TextBox, 5, 1);
            this.tableLayoutPanel.Controls.Add(this.i750TextBox, 4, 1);
            this.tableLayoutPanel.Controls.Add(this.label10000, 12, 0);
            this.tableLayoutPanel.Controls.Add(this.label8000, 11, 0);
            this.tableLayoutPanel.Controls.Add(this.label6000, 10, 0);
            this.tableLayoutPanel.Controls.Add(this.label4000, 9, 0);
            this.tableLayoutPanel.Controls.Add(this.label3000, 8, 0);
            this.tableLayoutPanel.Controls.Add(this.label2000, 7, 0);
            this.tableLayoutPanel.Controls.Add(this.label1500, 6, 0);
            this.tableLayoutPanel.Controls.Add(this.label1000, 5, 0);
            this.tableLayoutPanel.Controls.Add(this.label750, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.label500, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.label250, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.label125, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.frequencyLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.valueLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.i500TextBox, 3, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // i250TextBox
            // 
            this.i250TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.i250TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.i250TextBox, "i250TextBox");
            this.i250TextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.i250TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.i250TextBox.Name = "i250TextBox";
            this.i250TextBox.Tag = "250";
            this.i250TextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.i250TextBox.Leave += new System.EventHandler(this.onTextBoxLeave);
            this.i250TextBox.TextChanged += new System.EventHandler(this.onValuesChanged);
            // 
            // i125TextBox
            // 
            this.i125TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.i125TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.i125TextBox, "i125TextBox");
            this.i125TextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.i125TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.i125TextBox.Name = "i125TextBox";
            this.i125TextBox.Tag = "125";
            this.i125TextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.i125TextBox.Leave += new System.EventHandler(this.onTextBoxLeave);
            this.i125TextBox.TextChanged += new System.EventHandler(this.onValuesChanged);
            // 
            // i10000TextBox
            // 
            this.i10000TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.i10000TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.i10000TextBox, "i10000TextBox");
            this.i10000TextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.i10000TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.i10000TextBox.Name = "i10000TextBox";
            this.i10000TextBox.Tag = "10000";
            this.i10000TextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.i10000TextBox.Leave += new System.EventHandler(this.onTextBoxLeave);
            this.i10000TextBox.TextChanged += new System.EventHandler(this.onValuesChanged);
            // 
            // i8000TextBox
            // 
            this.i8000TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.i8000TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.i8000TextBox, "i8000TextBox");
            this.i8000TextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.i8000TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.i8000TextBox.Name = "i8000TextBox";
            this.i8000TextBox.Tag = "8000";
            this.i8000TextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.i8000TextBox.Leave += new System.EventHandler(this.onTextBoxLeave);
            this.i8000TextBox.TextChanged += new System.EventHandler(this.onValuesChanged);
            // 
            // i6000TextBox
            // 
            this.i6000TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.i6000TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.i6000TextBox, "i6000TextBox");
            this.i6000TextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.i6000TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.i6000TextBox.Name = "i6000TextBox";
            this.i6000TextBox.Tag = "6000";
            this.i6000TextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.i6000TextBox.Leave += new System.EventHandler(this.onTextBoxLeave);
            this.i6000TextBox.TextChanged += new System.EventHandler(this.onValuesChanged);
            // 
            // i4000TextBox
            // 
            this.i4000TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.i4000TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.i4000TextBox, "i4000TextBox");
            this.i4000TextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.i4000TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.i4000TextBox.Name = "i4000TextBox";
            this.i4000TextBox.Tag = "4000";
            this.i4000TextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.i4000TextBox.Leave += new System.EventHandler(this.onTextBoxLeave);
            this.i4000TextBox.TextChanged += new System.EventHandler(this.onValuesChanged);
            // 
            // i3000TextBox
            // 
            this.i3000TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.i3000TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.i3000TextBox, "i3000TextBox");
            this.i3000TextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.i3000TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.i3000TextBox.Name = "i3000TextBox";
            this.i3000TextBox.Tag = "3000";
            this.i3000TextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.i3000TextBox.Leave += new System.EventHandler(this.onTextBoxLeave);
            this.i3000TextBox.TextChanged += new System.EventHandler(this.onValuesChanged);
            // 
            // i2000TextBox
            // 
            this.i2000TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.i2000TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.i2000TextBox, "i2000TextBox");
            this.i2000TextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.i2000TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.i2000TextBox.Name = "i2000TextBox";
            this.i2000TextBox.Tag = "2000";
            this.i2000TextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.i2000TextBox.Leave += new System.EventHandler(this.onTextBoxLeave);
            this.i2000TextBox.TextChanged += new System.EventHandler(this.onValuesChanged);
            // 
            // i1500TextBox
            // 
            this.i1500TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.i1500TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.i1500TextBox, "i1500TextBox");
            this.i1500TextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.i1500TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.i1500TextBox.Name = "i1500TextBox";
            this.i1500TextBox.Tag = "1500";
            this.i1500TextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.i1500TextBox.Leave += new System.EventHandler(this.onTextBoxLeave);
            this.i1500TextBox.TextChanged += new System.EventHandler(this.onValuesChanged);
            // 
            // i1000TextBox
            // 
            this.i1000TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.i1000TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.i1000TextBox, "i1000TextBox");
            this.i1000TextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.i1000TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.i1000TextBox.Name = "i1000TextBox";
            this.i1000TextBox.Tag = "1000";
            this.i1000TextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.i1000TextBox.Leave += new System.EventHandler(this.onTextBoxLeave);
            this.i1000TextBox.TextChanged += new System.EventHandler(this.onValuesChanged);
            // 
            // i750TextBox
            // 
            this.i750TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.i750TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.i750TextBox, "i750TextBox");
            this.i750TextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.i750TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.i750TextBox.Name = "i750TextBox";
            this.i750TextBox.Tag = "750";
            this.i750TextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.i750TextBox.Leave += new System.EventHandler(this.onTextBoxLeave);
            this.i750TextBox.TextChanged += new System.EventHandler(this.onValuesChanged);
            // 
            // label10000
            // 
            resources.ApplyResources(this.label10000, "label10000");
            this.label10000.Name = "label10000";
            this.label10000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8000
            // 
            resources.ApplyResources(this.label8000, "label8000");
            this.label8000.Name = "label8000";
            this.label8000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6000
            // 
            resources.ApplyResources(this.label6000, "label6000");
            this.label6000.Name = "label6000";
            this.label6000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4000
            // 
            resources.ApplyResources(this.label4000, "label4000");
            this.label4000.Name = "label4000";
            this.label4000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3000
            // 
            resources.ApplyResources(this.label3000, "label3000");
            this.label3000.Name = "label3000";
            this.label3000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2000
            // 
            resources.ApplyResources(this.label2000, "label2000");
            this.label2000.Name = "label2000";
            this.label2000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1500
            // 
            resources.ApplyResources(this.label1500, "label1500");
            this.label1500.Name = "label1500";
            this.label1500.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1000
            // 
            resources.ApplyResources(this.label1000, "label1000");
            this.label1000.Name = "label1000";
            this.label1000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label750
            // 
            resources.ApplyResources(this.label750, "label750");
            this.label750.Name = "label750";
            this.label750.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label500
            // 
            resources.ApplyResources(this.label500, "label500");
            this.label500.Name = "label500";
            this.label500.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label250
            // 
            resources.ApplyResources(this.label250, "label250");
            this.label250.Name = "label250";
            this.label250.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label125
            // 
            resources.ApplyResources(this.label125, "label125");
            this.label125.Name = "label125";
            this.label125.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // frequencyLabel
            // 
            resources.ApplyResources(this.frequencyLabel, "frequencyLabel");
            this.frequencyLabel.Name = "frequencyLabel";
            this.frequencyLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // valueLabel
            // 
            resources.ApplyResources(this.valueLabel, "valueLabel");
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // i500TextBox
            // 
            this.i500TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.i500TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.i500TextBox, "i500TextBox");
            this.i500TextBox.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.i500TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.i500TextBox.Name = "i500TextBox";
            this.i500TextBox.Tag = "500";
            this.i500TextBox.TextBackColor = System.Drawing.SystemColors.Window;
            this.i500TextBox.Leave += new System.EventHandler(this.onTextBoxLeave);
            this.i500TextBox.TextChanged += new System.EventHandler(this.onValuesChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.onOk);
            // 
            // selectBothEarsCheckBox
            // 
            resources.ApplyResources(this.selectBothEarsCheckBox, "selectBothEarsCheckBox");
            this.selectBothEarsCheckBox.ForeColor = System.Drawing.Color.White;
            this.selectBothEarsCheckBox.Image = null;
            this.selectBothEarsCheckBox.MinimumSize = new System.Drawing.Size(0, 0);
            this.selectBothEarsCheckBox.Name = "selectBothEarsCheckBox";
            this.selectBothEarsCheckBox.UseVisualStyleBackColor = true;
            // 
            // EditPointsDialog
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.selectBothEarsCheckBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EditPointsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel;
        private ZenveNo.UI.Label frequencyLabel;
        private ZenveNo.UI.TextBox i500TextBox;
        private ZenveNo.UI.Label label125;
        private ZenveNo.UI.Label valueLabel;
        private ZenveNo.UI.TextBox i250TextBox;
        private ZenveNo.UI.TextBox i125TextBox;
        private ZenveNo.UI.TextBox i10000TextBox;
        private ZenveNo.UI.TextBox i8000TextBox;
        private ZenveNo.UI.TextBox i6000TextBox;
        private ZenveNo.UI.TextBox i4000TextBox;
        private ZenveNo.UI.TextBox i3000TextBox;
        private ZenveNo.UI.TextBox i2000TextBox;
        private ZenveNo.UI.TextBox i1500TextBox;
        private ZenveNo.UI.TextBox i1000TextBox;
        private ZenveNo.UI.TextBox i750TextBox;
        private ZenveNo.UI.Label label10000;
        private ZenveNo.UI.Label label8000;
        private ZenveNo.UI.Label label6000;
        private ZenveNo.UI.Label label4000;
        private ZenveNo.UI.Label label3000;
        private ZenveNo.UI.Label label2000;
        private ZenveNo.UI.Label label1500;
        private ZenveNo.UI.Label label1000;
        private ZenveNo.UI.Label label750;
        private ZenveNo.UI.Label label500;
        private ZenveNo.UI.Label label250;
        private ZenveNo.UI.Button cancelButton;
        private ZenveNo.UI.Button okButton;
        private ZenveNo.UI.CheckBox selectBothEarsCheckBox;
    }
}
