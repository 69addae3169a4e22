namespace ZALNERO.HIT.SettingsUI
{
    partial class ShowHideIcons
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowHideIcons));
            this.checkBoxIconMenu = new ZenveNo.UI.CheckBox();
            this.checkBoxIconDisplayArea = new ZenveNo.UI.CheckBox();
            this.checkBoxIconColors = new ZenveNo.UI.CheckBox();
            this.checkBoxIconSession = new ZenveNo.UI.CheckBox();
            this.checkBoxIconStimulyTiming = new ZenveNo.UI.CheckBox();
            this.checkBoxIconStimuly = new ZenveNo.UI.CheckBox();
            this.checkBoxIconRecordingData = new ZenveNo.UI.CheckBox();
            this.checkBoxIconTrial = new ZenveNo.UI.CheckBox();
            this.checkBoxIconSubject = new ZenveNo.UI.CheckBox();
            this.checkBoxIconStimData = new ZenveNo.UI.CheckBox();
            this.checkBoxSubjectData = new ZenveNo.UI.CheckBox();
            this.checkBoxIconRearrangementsData = new ZenveNo.UI.CheckBox();
            this.checkBoxIconDescription = new ZenveNo.UI.CheckBox();
            this.checkBoxIconClusterMap = new ZenveNo.UI.CheckBox();
            this.checkBoxIconIpsi = new ZenveNo.UI.CheckBox();
            this.checkBoxIconRearrangements = new ZenveNo.UI.CheckBox();
            this.checkBoxIconStatus = new ZenveNo.UI.CheckBox();
            this.buttonOk = new ZenveNo.UI.Button();
            this.pictureBoxStimuliItems = new System.Windows.Forms.PictureBox();
            this.pictureBoxIconItems = new System.Windows.Forms.PictureBox();
            this.pictureBoxSessionItems = new System.Windows.Forms.PictureBox();
            this.pictureBoxProtocolItems = new System.Windows.Forms.PictureBox();
            this.pictureBoxRoundButtons = new System.Windows.Forms.PictureBox();
            this.pictureBoxMenuItems = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStimuliItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIconItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSessionItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProtocolItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRoundButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMenuItems)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxIconMenu
            // 
            resources.ApplyResources(this.checkBoxIconMenu, "checkBoxIconMenu");
            this.checkBoxIconMenu.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconMenu.Image = null;
            this.checkBoxIconMenu.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconMenu.Name = "checkBoxIconMenu";
            this.checkBoxIconMenu.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconDisplayArea
            // 
            resources.ApplyResources(this.checkBoxIconDisplayArea, "checkBoxIconDisplayArea");
            this.checkBoxIconDisplayArea.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconDisplayArea.Image = null;
            this.checkBoxIconDisplayArea.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconDisplayArea.Name = "checkBoxIconDisplayArea";
            this.checkBoxIconDisplayArea.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconColors
            // 
            resources.ApplyResources(this.checkBoxIconColors, "checkBoxIconColors");
            this.checkBoxIconColors.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconColors.Image = null;
            this.checkBoxIconColors.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconColors.Name = "checkBoxIconColors";
            this.checkBoxIconColors.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconSession
            // 
            resources.ApplyResources(this.checkBoxIconSession, "checkBoxIconSession");
            this.checkBoxIconSession.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconSession.Image = null;
            this.checkBoxIconSession.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconSession.Name = "checkBoxIconSession";
            this.checkBoxIconSession.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconStimulyTiming
            // 
            resources.ApplyResources(this.checkBoxIconStimulyTiming, "checkBoxIconStimulyTiming");
            this.checkBoxIconStimulyTiming.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconStimulyTiming.Image = null;
            this.checkBoxIconStimulyTiming.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconStimulyTiming.Name = "checkBoxIconStimulyTiming";
            this.checkBoxIconStimulyTiming.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconStimuly
            // 
            resources.ApplyResources(this.checkBoxIconStimuly, "checkBoxIconStimuly");
            this.checkBoxIconStimuly.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconStimuly.Image = null;
            this.checkBoxIconStimuly.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconStimuly.Name = "checkBoxIconStimuly";
            this.checkBoxIconStimuly.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconRecordingData
            // 
            resources.ApplyResources(this.checkBoxIconRecordingData, "checkBoxIconRecordingData");
            this.checkBoxIconRecordingData.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconRecordingData.Image = null;
            this.checkBoxIconRecordingData.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconRecordingData.Name = "checkBoxIconRecordingData";
            this.checkBoxIconRecordingData.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconTrial
            // 
            resources.ApplyResources(this.checkBoxIconTrial, "checkBoxIconTrial");
            this.checkBoxIconTrial.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconTrial.Image = null;
            this.checkBoxIconTrial.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconTrial.Name = "checkBoxIconTrial";
            this.checkBoxIconTrial.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconSubject
            // 
            resources.ApplyResources(this.checkBoxIconSubject, "checkBoxIconSubject");
            this.checkBoxIconSubject.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconSubject.Image = null;
            this.checkBoxIconSubject.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconSubject.Name = "checkBoxIconSubject";
            this.checkBoxIconSubject.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconStimData
            // 
            resources.ApplyResources(this.checkBoxIconStimData, "checkBoxIconStimData");
            this.checkBoxIconStimData.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconStimData.Image = null;
            this.checkBoxIconStimData.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconStimData.Name = "checkBoxIconStimData";
            this.checkBoxIconStimData.UseVisualStyleBackColor = true;
            // 
            // checkBoxSubjectData
            // 
            resources.ApplyResources(this.checkBoxSubjectData, "checkBoxSubjectData");
            this.checkBoxSubjectData.ForeColor = System.Drawing.Color.White;
            this.checkBoxSubjectData.Image = null;
            this.checkBoxSubjectData.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxSubjectData.Name = "checkBoxSubjectData";
            this.checkBoxSubjectData.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconRearrangementsData
            // 
            resources.ApplyResources(this.checkBoxIconRearrangementsData, "checkBoxIconRearrangementsData");
            this.checkBoxIconRearrangementsData.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconRearrangementsData.Image = null;
            this.checkBoxIconRearrangementsData.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconRearrangementsData.Name = "checkBoxIconRearrangementsData";
            this.checkBoxIconRearrangementsData.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconDescription
            // 
            resources.ApplyResources(this.checkBoxIconDescription, "checkBoxIconDescription");
            this.checkBoxIconDescription.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconDescription.Image = null;
            this.checkBoxIconDescription.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconDescription.Name = "checkBoxIconDescription";
            this.checkBoxIconDescription.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconClusterMap
            // 
            resources.ApplyResources(this.checkBoxIconClusterMap, "checkBoxIconClusterMap");
            this.checkBoxIconClusterMap.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconClusterMap.Image = null;
            this.checkBoxIconClusterMap.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconClusterMap.Name = "checkBoxIconClusterMap";
            this.checkBoxIconClusterMap.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconIpsi
            // 
            resources.ApplyResources(this.checkBoxIconIpsi, "checkBoxIconIpsi");
            this.checkBoxIconIpsi.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconIpsi.Image = null;
            this.checkBoxIconIpsi.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconIpsi.Name = "checkBoxIconIpsi";
            this.checkBoxIconIpsi.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconRearrangements
            // 
            resources.ApplyResources(this.checkBoxIconRearrangements, "checkBoxIconRearrangements");
            this.checkBoxIconRearrangements.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconRearrangements.Image = null;
            this.checkBoxIconRearrangements.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconRearrangements.Name = "checkBoxIconRearrangements";
            this.checkBoxIconRearrangements.UseVisualStyleBackColor = true;
            // 
            // checkBoxIconStatus
            // 
            resources.ApplyResources(this.checkBoxIconStatus, "checkBoxIconStatus");
            this.checkBoxIconStatus.ForeColor = System.Drawing.Color.White;
            this.checkBoxIconStatus.Image = null;
            this.checkBoxIconStatus.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxIconStatus.Name = "checkBoxIconStatus";
            this.checkBoxIconStatus.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // pictureBoxStimuliItems
            // 
            this.pictureBoxStimuliItems.Image = global::ZALNERO.HIT.SettingsUI.Properties.Resources.Stimuli_Items;
            resources.ApplyResources(this.pictureBoxStimuliItems, "pictureBoxStimuliItems");
            this.pictureBoxStimuliItems.Name = "pictureBoxStimuliItems";
            this.pictureBoxStimuliItems.TabStop = false;
            // 
            // pictureBoxIconItems
            // 
            this.pictureBoxIconItems.Image = global::ZALNERO.HIT.SettingsUI.Properties.Resources.Icon_Items_1;
            resources.ApplyResources(this.pictureBoxIconItems, "pictureBoxIconItems");
            this.pictureBoxIconItems.Name = "pictureBoxIconItems";
            this.pictureBoxIconItems.TabStop = false;
            // 
            // pictureBoxSessionItems
            // 
            this.pictureBoxSessionItems.Image = global::ZALNERO.HIT.SettingsUI.Properties.Resources.Session_Items;
            resources.ApplyResources(this.pictureBoxSessionItems, "pictureBoxSessionItems");
            this.pictureBoxSessionItems.Name = "pictureBoxSessionItems";
            this.pictureBoxSessionItems.TabStop = false;
            // 
            // pictureBoxProtocolItems
            // 
            this.pictureBoxProtocolItems.Image = global::ZALNERO.HIT.SettingsUI.Properties.Resources.Protocol_Items;
            resources.ApplyResources(this.pictureBoxProtocolItems, "pictureBoxProtocolItems");
            this.pictureBoxProtocolItems.Name = "pictureBoxProtocolItems";
            this.pictureBoxProtocolItems.TabStop = false;
            // 
            // pictureBoxRoundButtons
            // 
            this.pictureBoxRoundButtons.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRoundButtons.Image = global::ZALNERO.HIT.SettingsUI.Properties.Resources.Round_Buttons;
            resources.ApplyResources(this.pictureBoxRoundButtons, "pictureBoxRoundButtons");
            this.pictureBoxRoundButtons.Name = "pictureBoxRoundButtons";
            this.pictureBoxRoundButtons.TabStop = false;
            // 
            // pictureBoxMenuItems
            // 
            this.pictureBoxMenuItems.Image = global::ZALNERO.HIT.SettingsUI.Properties.Resources.Menu_Items;
            resources.ApplyResources(this.pictureBoxMenuItems, "pictureBoxMenuItems");
            this.pictureBoxMenuItems.Name = "pictureBoxMenuItems";
            this.pictureBoxMenuItems.TabStop = false;
            // 
            // ShowHideIcons
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.checkBoxIconStatus);
            this.Controls.Add(this.checkBoxIconRearrangements);
            this.Controls.Add(this.checkBoxIconRearrangementsData);
            this.Controls.Add(this.checkBoxIconDescription);
            this.Controls.Add(this.checkBoxIconClusterMap);
            this.Controls.Add(this.checkBoxIconIpsi);
            this.Controls.Add(this.checkBoxSubjectData);
            this.Controls.Add(this.checkBoxIconSubject);
            this.Controls.Add(this.checkBoxIconStimData);
            this.Controls.Add(this.pictureBoxStimuliItems);
            this.Controls.Add(this.pictureBoxIconItems);
            this.Controls.Add(this.pictureBoxSessionItems);
            this.Controls.Add(this.pictureBoxProtocolItems);
            this.Controls.Add(this.checkBoxIconStimulyTiming);
            this.Controls.Add(this.checkBoxIconStimuly);
            this.Controls.Add(this.checkBoxIconRecordingData);
            this.Controls.Add(this.checkBoxIconTrial);
            this.Controls.Add(this.checkBoxIconSession);
            this.Controls.Add(this.checkBoxIconColors);
            this.Controls.Add(this.checkBoxIconDisplayArea);
            this.Controls.Add(this.checkBoxIconMenu);
            this.Controls.Add(this.pictureBoxRoundButtons);
            this.Controls.Add(this.pictureBoxMenuItems);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ShowHideIcons";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStimuliItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIconItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSessionItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProtocolItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRoundButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMenuItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBoxMenuItems;
        private System.Windows.Forms.PictureBox pictureBoxRoundButtons;
        private ZenveNo.UI.CheckBox checkBoxIconMenu;
        private ZenveNo.UI.CheckBox checkBoxIconDisplayArea;
        private ZenveNo.UI.CheckBox checkBoxIconColors;
        private ZenveNo.UI.CheckBox checkBoxIconSession;
        private ZenveNo.UI.CheckBox checkBoxIconStimulyTiming;
        private ZenveNo.UI.CheckBox checkBoxIconStimuly;
        private ZenveNo.UI.CheckBox checkBoxIconRecordingData;
        private ZenveNo.UI.CheckBox checkBoxIconTrial;
        private System.Windows.Forms.PictureBox pictureBoxProtocolItems;
        private System.Windows.Forms.PictureBox pictureBoxSessionItems;
        private System.Windows.Forms.PictureBox pictureBoxIconItems;
        private System.Windows.Forms.PictureBox pictureBoxStimuliItems;
        private ZenveNo.UI.CheckBox checkBoxIconSubject;
        private ZenveNo.UI.CheckBox checkBoxIconStimData;
        private ZenveNo.UI.CheckBox checkBoxSubjectData;
        private ZenveNo.UI.CheckBox checkBoxIconRearrangementsData;
        private ZenveNo.UI.CheckBox checkBoxIconDescription;
        private ZenveNo.UI.CheckBox checkBoxIconClusterMap;
        private ZenveNo.UI.CheckBox checkBoxIconIpsi;
        private ZenveNo.UI.CheckBox checkBoxIconRearrangements;
        private ZenveNo.UI.CheckBox checkBoxIconStatus;
        private ZenveNo.UI.Button buttonOk;
    }
}
