namespace ZALNERO.AUD.SettingsUI
{
    partial class ShortcutKeyManager
    {
        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.Panel commandsPanel;
        private System.Windows.Forms.PictureBox backPictureBox;
        private ZenveNo.UI.Label titleLabel;
        private ZenveNo.UI.ScrollPanel commandsScrollPanel;
        private ZenveNo.UI.FlowPanel commandNamesFlowPanel;
        private ZenveNo.UI.FlowPanel commandKeysFlowPanel;
        private ZenveNo.UI.FlowPanel modulesFlowPanel;
        private ZenveNo.UI.Panel editPanel;
        private ZenveNo.UI.Label cancelLabel;
        private ZenveNo.UI.Label clearLabel;
        private ZenveNo.UI.Label defaultShortcutLabel;
        private ZenveNo.UI.Label customShortcutLabel;
        private ZenveNo.UI.Label captionLabel1;
        private ZenveNo.UI.Label captionLabel2;
        private ZenveNo.UI.Label commandNameLabel;
        private ZenveNo.UI.Label captionLabel3;
        private ZenveNo.UI.Label saveLabel;
        private ZenveNo.UI.Label restoreDefaultsLabel;
        private ZenveNo.UI.Label importLabel;
        private ZenveNo.UI.Label exportLabel;
        private ZenveNo.UI.FlowPanel actionsFlowPanel;
        private ZenveNo.UI.Label messageLabel;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutKeyManager));
            this.commandsPanel = new ZenveNo.UI.Panel();
            this.commandsScrollPanel = new ZenveNo.UI.ScrollPanel();
            this.commandNamesFlowPanel = new ZenveNo.UI.FlowPanel();
            this.commandKeysFlowPanel = new ZenveNo.UI.FlowPanel();
            this.backPictureBox = new System.Windows.Forms.PictureBox();
            this.titleLabel = new ZenveNo.UI.Label();
            this.modulesFlowPanel = new ZenveNo.UI.FlowPanel();
            this.editPanel = new ZenveNo.UI.Panel();
            this.messageLabel = new ZenveNo.UI.Label();
            this.saveLabel = new ZenveNo.UI.Label();
            this.cancelLabel = new ZenveNo.UI.Label();
            this.clearLabel = new ZenveNo.UI.Label();
            this.defaultShortcutLabel = new ZenveNo.UI.Label();
            this.customShortcutLabel = new ZenveNo.UI.Label();
            this.captionLabel1 = new ZenveNo.UI.Label();
            this.captionLabel2 = new ZenveNo.UI.Label();
            this.commandNameLabel = new ZenveNo.UI.Label();
            this.captionLabel3 = new ZenveNo.UI.Label();
            this.restoreDefaultsLabel = new ZenveNo.UI.Label();
            this.importLabel = new ZenveNo.UI.Label();
            this.exportLabel = new ZenveNo.UI.Label();
            this.actionsFlowPanel = new ZenveNo.UI.FlowPanel();
            this.commandsPanel.SuspendLayout();
            this.commandsScrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backPictureBox)).BeginInit();
            this.editPanel.SuspendLayout();
            this.actionsFlowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // commandsPanel
            // 
            resources.ApplyResources(this.commandsPanel, "commandsPanel");
            this.commandsPanel.BackColor = System.Drawing.Color.FromArgb(0, 98, 109);
            this.commandsPanel.Controls.Add(this.commandsScrollPanel);
            this.commandsPanel.Name = "commandsPanel";
            this.commandsPanel.RoundCorners = ZenveNo.UI.Corners.All;
            // 
            // commandsScrollPanel
            // 
            resources.ApplyResources(this.commandsScrollPanel, "commandsScrollPanel");
            this.commandsScrollPanel.Controls.Add(this.commandNamesFlowPanel);
            this.commandsScrollPanel.Controls.Add(this.commandKeysFlowPanel);
            this.commandsScrollPanel.Name = "commandsScrollPanel";
            this.commandsScrollPanel.ScrollPaintType = default(ZenveNo.UI.HScrollBar.PaintTypes);
            // 
            // commandNamesFlowPanel
            // 
            resources.ApplyResources(this.commandNamesFlowPanel, "commandNamesFlowPanel");
            this.commandNamesFlowPanel.Name = "commandNamesFlowPanel";
            // 
            // commandKeysFlowPanel
            // 
            resources.ApplyResources(this.commandKeysFlowPanel, "commandKeysFlowPanel");
            this.commandKeysFlowPanel.Name = "commandKeysFlowPanel";
            // 
            // backPictureBox
            // 
            this.backPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.backPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backPictureBox.Image = ZALNERO.AUD.SettingsUI.Properties.Resources.Back_Arrow36x36;
            resources.ApplyResources(this.backPictureBox, "backPictureBox");
            this.backPictureBox.Name = "backPictureBox";
            this.backPictureBox.TabStop = false;
            this.backPictureBox.Click += new System.EventHandler(this.BackPictureBox_Click);
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.titleLabel.BorderWidth = 1F;
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // modulesFlowPanel
            // 
            resources.ApplyResources(this.modulesFlowPanel, "modulesFlowPanel");
            this.modulesFlowPanel.BackColor = System.Drawing.Color.Transparent;
            this.modulesFlowPanel.Name = "modulesFlowPanel";
            // 
            // editPanel
            // 
            resources.ApplyResources(this.editPanel, "editPanel");
            this.editPanel.BackColor = System.Drawing.Color.FromArgb(0, 98, 109);
            this.editPanel.Controls.Add(this.messageLabel);
            this.editPanel.Controls.Add(this.saveLabel);
            this.editPanel.Controls.Add(this.cancelLabel);
            this.editPanel.Controls.Add(this.clearLabel);
            this.editPanel.Controls.Add(this.defaultShortcutLabel);
            this.editPanel.Controls.Add(this.customShortcutLabel);
            this.editPanel.Controls.Add(this.captionLabel1);
            this.editPanel.Controls.Add(this.captionLabel2);
            this.editPanel.Controls.Add(this.commandNameLabel);
            this.editPanel.Controls.Add(this.captionLabel3);
            this.editPanel.Name = "editPanel";
            this.editPanel.RoundCorners = ZenveNo.UI.Corners.All;
            // 
            // messageLabel
            // 
            resources.ApplyResources(this.messageLabel, "messageLabel");
            this.messageLabel.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.messageLabel.BorderWidth = 1F;
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // saveLabel
            // 
            this.saveLabel.BorderColor = System.Drawing.Color.White;
            this.saveLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.saveLabel.BorderWidth = 3F;
            this.saveLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.saveLabel, "saveLabel");
            this.saveLabel.Name = "saveLabel";
            this.saveLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.saveLabel.RoundCorners = ZenveNo.UI.Corners.All;
            this.saveLabel.Click += new System.EventHandler(this.SaveLabel_Click);
            // 
            // cancelLabel
            // 
            resources.ApplyResources(this.cancelLabel, "cancelLabel");
            this.cancelLabel.BorderColor = System.Drawing.Color.White;
            this.cancelLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cancelLabel.BorderWidth = 3F;
            this.cancelLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelLabel.Name = "cancelLabel";
            this.cancelLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.cancelLabel.RoundCorners = ZenveNo.UI.Corners.All;
            this.cancelLabel.Click += new System.EventHandler(this.CancelLabel_Click);
            // 
            // clearLabel
            // 
            this.clearLabel.BorderColor = System.Drawing.Color.White;
            this.clearLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clearLabel.BorderWidth = 3F;
            this.clearLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.clearLabel, "clearLabel");
            this.clearLabel.Name = "clearLabel";
            this.clearLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.clearLabel.RoundCorners = ZenveNo.UI.Corners.All;
            this.clearLabel.Click += new System.EventHandler(this.ClearLabel_Click);
            // 
            // defaultShortcutLabel
            // 
            this.defaultShortcutLabel.BorderColor = System.Drawing.Color.White;
            this.defaultShortcutLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.defaultShortcutLabel.BorderWidth = 3F;
            resources.ApplyResources(this.defaultShortcutLabel, "defaultShortcutLabel");
            this.defaultShortcutLabel.Name = "defaultShortcutLabel";
            this.defaultShortcutLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.defaultShortcutLabel.RoundCorners = ZenveNo.UI.Corners.All;
            // 
            // customShortcutLabel
            // 
            this.customShortcutLabel.BorderColor = System.Drawing.Color.White;
            this.customShortcutLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customShortcutLabel.BorderWidth = 3F;
            this.customShortcutLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.customShortcutLabel, "customShortcutLabel");
            this.customShortcutLabel.Name = "customShortcutLabel";
            this.customShortcutLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.customShortcutLabel.RoundCorners = ZenveNo.UI.Corners.All;
            this.customShortcutLabel.Click += new System.EventHandler(this.CustomShortcutLabel_Click);
            // 
            // captionLabel1
            // 
            resources.ApplyResources(this.captionLabel1, "captionLabel1");
            this.captionLabel1.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.captionLabel1.BorderWidth = 1F;
            this.captionLabel1.Name = "captionLabel1";
            this.captionLabel1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // captionLabel2
            // 
            resources.ApplyResources(this.captionLabel2, "captionLabel2");
            this.captionLabel2.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.captionLabel2.BorderWidth = 1F;
            this.captionLabel2.Name = "captionLabel2";
            this.captionLabel2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // commandNameLabel
            // 
            resources.ApplyResources(this.commandNameLabel, "commandNameLabel");
            this.commandNameLabel.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.commandNameLabel.BorderWidth = 1F;
            this.commandNameLabel.Name = "commandNameLabel";
            this.commandNameLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // captionLabel3
            // 
            resources.ApplyResources(this.captionLabel3, "captionLabel3");
            this.captionLabel3.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.captionLabel3.BorderWidth = 1F;
            this.captionLabel3.Name = "captionLabel3";
            this.captionLabel3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // restoreDefaultsLabel
            // 
            this.restoreDefaultsLabel.BorderColor = System.Drawing.Color.White;
            this.restoreDefaultsLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.restoreDefaultsLabel.BorderWidth = 3F;
            this.restoreDefaultsLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.restoreDefaultsLabel, "restoreDefaultsLabel");
            this.restoreDefaultsLabel.Name = "restoreDefaultsLabel";
            this.restoreDefaultsLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.restoreDefaultsLabel.RoundCorners = ZenveNo.UI.Corners.All;
            this.restoreDefaultsLabel.Click += new System.EventHandler(this.RestoreDefaultsLabel_Click);
            // 
            // importLabel
            // 
            this.importLabel.BorderColor = System.Drawing.Color.White;
            this.importLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.importLabel.BorderWidth = 3F;
            this.importLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.importLabel, "importLabel");
            this.importLabel.Name = "importLabel";
            this.importLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.importLabel.RoundCorners = ZenveNo.UI.Corners.All;
            this.importLabel.Click += new System.EventHandler(this.ImportLabel_Click);
            // 
            // exportLabel
            // 
            this.exportLabel.BorderColor = System.Drawing.Color.White;
            this.exportLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.exportLabel.BorderWidth = 3F;
            this.exportLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.exportLabel, "exportLabel");
            this.exportLabel.Name = "exportLabel";
            this.exportLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this.exportLabel.RoundCorners = ZenveNo.UI.Corners.All;
            this.exportLabel.Click += new System.EventHandler(this.ExportLabel_Click);
            // 
            // actionsFlowPanel
            // 
            resources.ApplyResources(this.actionsFlowPanel, "actionsFlowPanel");
            this.actionsFlowPanel.BackColor = System.Drawing.Color.Transparent;
            this.actionsFlowPanel.Controls.Add(this.exportLabel);
            this.actionsFlowPanel.Controls.Add(this.importLabel);
            this.actionsFlowPanel.Controls.Add(this.restoreDefaultsLabel);
            this.actionsFlowPanel.Name = "actionsFlowPanel";
            // 
            // ShortcutKeyManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.actionsFlowPanel);
            this.Controls.Add(this.editPanel);
            this.Controls.Add(this.modulesFlowPanel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.backPictureBox);
            this.Controls.Add(this.commandsPanel);
            this.Name = "ShortcutKeyManager";
            this.commandsPanel.ResumeLayout(false);
            this.commandsScrollPanel.ResumeLayout(false);
            this.commandsScrollPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backPictureBox)).EndInit();
            this.editPanel.ResumeLayout(false);
            this.editPanel.PerformLayout();
            this.actionsFlowPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
