using ZenveNo.UI;
using System.ComponentModel;

namespace ZALNERO.AUD.SettingsUI
{
    partial class InterauralAttenuationSelector
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterauralAttenuationSelector));
            this.nameLabel = new ZenveNo.UI.Label();
            this.allLabel = new ZenveNo.UI.Label();
            this.allUpDown = new ZenveNo.UI.NumericUpDown();
            this.upDown125 = new ZenveNo.UI.NumericUpDown();
            this.label125 = new ZenveNo.UI.Label();
            this.upDown500 = new ZenveNo.UI.NumericUpDown();
            this.label500 = new ZenveNo.UI.Label();
            this.upDown750 = new ZenveNo.UI.NumericUpDown();
            this.label750 = new ZenveNo.UI.Label();
            this.upDown1000 = new ZenveNo.UI.NumericUpDown();
            this.label1000 = new ZenveNo.UI.Label();
            this.upDown1500 = new ZenveNo.UI.NumericUpDown();
            this.label1500 = new ZenveNo.UI.Label();
            this.upDown2000 = new ZenveNo.UI.NumericUpDown();
            this.label2000 = new ZenveNo.UI.Label();
            this.upDown3000 = new ZenveNo.UI.NumericUpDown();
            this.label3000 = new ZenveNo.UI.Label();
            this.upDown4000 = new ZenveNo.UI.NumericUpDown();
            this.label4000 = new ZenveNo.UI.Label();
            this.upDown6000 = new ZenveNo.UI.NumericUpDown();
            this.label6000 = new ZenveNo.UI.Label();
            this.upDown8000 = new ZenveNo.UI.NumericUpDown();
            this.label8000 = new ZenveNo.UI.Label();
            this.expandPictureBox = new System.Windows.Forms.PictureBox();
            this.chevronImageList = new System.Windows.Forms.ImageList(this.components);
            this.framePanel = new ZenveNo.UI.Panel();
            this.label250 = new ZenveNo.UI.Label();
            this.upDown250 = new ZenveNo.UI.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.expandPictureBox)).BeginInit();
            this.framePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "XpLZfLa4dB");
            this.nameLabel.Name = "XpLZfLa4dB";
            this.nameLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // allLabel
            // 
            resources.ApplyResources(this.allLabel, "Mt6ZnIxvji");
            this.allLabel.Name = "Mt6ZnIxvji";
            this.allLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // allUpDown
            // 
            this.allUpDown.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.allUpDown, "dgvZbDHZeP");
            this.allUpDown.ForeColor = System.Drawing.Color.White;
            this.allUpDown.Maximum = 120;
            this.allUpDown.Minimum = -10;
            this.allUpDown.Name = "dgvZbDHZeP";
            this.allUpDown.ValueChanged += new System.EventHandler(this.allUpDown_ValueChanged);
            // 
            // upDown125
            // 
            this.upDown125.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.upDown125, "inCZQGt8Ie");
            this.upDown125.ForeColor = System.Drawing.Color.White;
            this.upDown125.Maximum = 120;
            this.upDown125.Minimum = -10;
            this.upDown125.Name = "inCZQGt8Ie";
            // 
            // label125
            // 
            resources.ApplyResources(this.label125, "fbWZROspp3");
            this.label125.Name = "fbWZROspp3";
            this.label125.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // upDown500
            // 
            this.upDown500.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.upDown500, "OsJZjjKWIT");
            this.upDown500.ForeColor = System.Drawing.Color.White;
            this.upDown500.Maximum = 120;
            this.upDown500.Minimum = -10;
            this.upDown500.Name = "OsJZjjKWIT";
            // 
            // label500
            // 
            resources.ApplyResources(this.label500, "GrvZ7qyVOR");
            this.label500.Name = "GrvZ7qyVOR";
            this.label500.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // upDown750
            // 
            this.upDown750.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.upDown750, "FGmZmpxGSR");
            this.upDown750.ForeColor = System.Drawing.Color.White;
            this.upDown750.Maximum = 120;
            this.upDown750.Minimum = -10;
            this.upDown750.Name = "FGmZmpxGSR";
            // 
            // label750
            // 
            resources.ApplyResources(this.label750, "DDwZrw5CxB");
            this.label750.Name = "DDwZrw5CxB";
            this.label750.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // upDown1000
            // 
            this.upDown1000.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.upDown1000, "a79ZNbj3PP");
            this.upDown1000.ForeColor = System.Drawing.Color.White;
            this.upDown1000.Maximum = 120;
            this.upDown1000.Minimum = -10;
            this.upDown1000.Name = "a79ZNbj3PP";
            // 
            // label1000
            // 
            resources.ApplyResources(this.label1000, "xKVZFE4CYV");
            this.label1000.Name = "xKVZFE4CYV";
            this.label1000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // upDown1500
            // 
            this.upDown1500.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.upDown1500, "rb2Z9Fw7OL");
            this.upDown1500.ForeColor = System.Drawing.Color.White;
            this.upDown1500.Maximum = 120;
            this.upDown1500.Minimum = -10;
            this.upDown1500.Name = "rb2Z9Fw7OL";
            // 
            // label1500
            // 
            resources.ApplyResources(this.label1500, "LMqZHVRaoe");
            this.label1500.Name = "LMqZHVRaoe";
            this.label1500.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // upDown2000
            // 
            this.upDown2000.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.upDown2000, "lPXZ8nTB7d");
            this.upDown2000.ForeColor = System.Drawing.Color.White;
            this.upDown2000.Maximum = 120;
            this.upDown2000.Minimum = -10;
            this.upDown2000.Name = "lPXZ8nTB7d";
            // 
            // label2000
            // 
            resources.ApplyResources(this.label2000, "gSEZ5m56eT");
            this.label2000.Name = "gSEZ5m56eT";
            this.label2000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // upDown3000
            // 
            this.upDown3000.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.upDown3000, "QEmZIQoB9T");
            this.upDown3000.ForeColor = System.Drawing.Color.White;
            this.upDown3000.Maximum = 120;
            this.upDown3000.Minimum = -10;
            this.upDown3000.Name = "QEmZIQoB9T";
            // 
            // label3000
            // 
            resources.ApplyResources(this.label3000, "pA4Zq6kp3c");
            this.label3000.Name = "pA4Zq6kp3c";
            this.label3000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // upDown4000
            // 
            this.upDown4000.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.upDown4000, "Nc7Z4r0Dop");
            this.upDown4000.ForeColor = System.Drawing.Color.White;
            this.upDown4000.Maximum = 120;
            this.upDown4000.Minimum = -10;
            this.upDown4000.Name = "Nc7Z4r0Dop";
            // 
            // label4000
            // 
            resources.ApplyResources(this.label4000, "XF7ZuWS1Ot");
            this.label4000.Name = "XF7ZuWS1Ot";
            this.label4000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // upDown6000
            // 
            this.upDown6000.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.upDown6000, "J8LZkb0t8Y");
            this.upDown6000.ForeColor = System.Drawing.Color.White;
            this.upDown6000.Maximum = 120;
            this.upDown6000.Minimum = -10;
            this.upDown6000.Name = "J8LZkb0t8Y";
            // 
            // label6000
            // 
            resources.ApplyResources(this.label6000, "hVwZcEO6L2");
            this.label6000.Name = "hVwZcEO6L2";
            this.label6000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // upDown8000
            // 
            this.upDown8000.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.upDown8000, "yQgZ2AuIjc");
            this.upDown8000.ForeColor = System.Drawing.Color.White;
            this.upDown8000.Maximum = 120;
            this.upDown8000.Minimum = -10;
            this.upDown8000.Name = "yQgZ2AuIjc";
            // 
            // label8000
            // 
            resources.ApplyResources(this.label8000, "QSUZeIQJef");
            this.label8000.Name = "QSUZeIQJef";
            this.label8000.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // expandPictureBox
            // 
            this.expandPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.expandPictureBox.Image = global::ZALNERO.AUD.SettingsUI.Properties.Resources.Chevron_up_16x16;
            resources.ApplyResources(this.expandPictureBox, "IZ4ZJ1bqpt");
            this.expandPictureBox.Name = "IZ4ZJ1bqpt";
            this.expandPictureBox.TabStop = false;
            this.expandPictureBox.Click += new System.EventHandler(this.expandPictureBox_Click);
            // 
            // chevronImageList
            // 
            this.chevronImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mwyZKWKWYZ.ImageStream")));
            this.chevronImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.chevronImageList.Images.SetKeyName(0, "Chevron_down_16x16.png");
            this.chevronImageList.Images.SetKeyName(1, "Chevron_up_16x16.png");
            // 
            // framePanel
            // 
            this.framePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(180)))), ((int)(((byte)(186)))));
            this.framePanel.Controls.Add(this.label250);
            this.framePanel.Controls.Add(this.upDown250);
            this.framePanel.Controls.Add(this.nameLabel);
            this.framePanel.Controls.Add(this.expandPictureBox);
            this.framePanel.Controls.Add(this.allLabel);
            this.framePanel.Controls.Add(this.upDown8000);
            this.framePanel.Controls.Add(this.allUpDown);
            this.framePanel.Controls.Add(this.label8000);
            this.framePanel.Controls.Add(this.label125);
            this.framePanel.Controls.Add(this.upDown6000);
            this.framePanel.Controls.Add(this.upDown125);
            this.framePanel.Controls.Add(this.label6000);
            this.framePanel.Controls.Add(this.label500);
            this.framePanel.Controls.Add(this.upDown4000);
            this.framePanel.Controls.Add(this.upDown500);
            this.framePanel.Controls.Add(this.label4000);
            this.framePanel.Controls.Add(this.label750);
            this.framePanel.Controls.Add(this.upDown3000);
            this.framePanel.Controls.Add(this.upDown750);
            this.framePanel.Controls.Add(this.label3000);
            this.framePanel.Controls.Add(this.label1000);
            this.framePanel.Controls.Add(this.upDown2000);
            this.framePanel.Controls.Add(this.upDown1000);
            this.framePanel.Controls.Add(this.label2000);
            this.framePanel.Controls.Add(this.label1500);
            this.framePanel.Controls.Add(this.upDown1500);
            resources.ApplyResources(this.framePanel, "yH6Zy8vQr2");
            this.framePanel.Name = "yH6Zy8vQr2";
            this.framePanel.RoundCorners = ((ZenveNo.UI.Corners)((ZenveNo.UI.Corners.NE | ZenveNo.UI.Corners.NW)));
            // 
            // label250
            // 
            resources.ApplyResources(this.label250, "h0aZYcHlbj");
            this.label250.Name = "h0aZYcHlbj";
            this.label250.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // upDown250
            // 
            this.upDown250.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.upDown250, "aSRZsbutd2");
            this.upDown250.ForeColor = System.Drawing.Color.White;
            this.upDown250.Maximum = 120;
            this.upDown250.Minimum = -10;
            this.upDown250.Name = "aSRZsbutd2";
            // 
            // InterauralAttenuationSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.framePanel);
            this.Name = "InterauralAttenuationSelector";
            ((System.ComponentModel.ISupportInitialize)(this.expandPictureBox)).EndInit();
            this.framePanel.ResumeLayout(false);
            this.framePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel framePanel;
        private Label nameLabel;
        private Label allLabel;
        private Label label125;
        private Label label500;
        private Label label750;
        private Label label1000;
        private Label label1500;
        private Label label2000;
        private Label label3000;
        private Label label4000;
        private Label label6000;
        private Label label8000;
        private System.Windows.Forms.PictureBox expandPictureBox;
        private System.Windows.Forms.ImageList chevronImageList;
        private NumericUpDown allUpDown;
        private NumericUpDown upDown125;
        private NumericUpDown upDown500;
        private NumericUpDown upDown750;
        private NumericUpDown upDown1000;
        private NumericUpDown upDown1500;
        private NumericUpDown upDown2000;
        private NumericUpDown upDown3000;
        private NumericUpDown upDown4000;
        private NumericUpDown upDown6000;
        private NumericUpDown upDown8000;
        private Label label250;
        private NumericUpDown upDown250;
    }
}
