namespace ZALNERO.REM.SettingsUI
{
    partial class SettingsTest
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsTest));
            this.btnOk = new ZenveNo.UI.Button();
            this.btnCancel = new ZenveNo.UI.Button();
            this.btnApply = new ZenveNo.UI.Button();
            this.mgbPanel = new ZenveNo.UI.MenuGroupBox();
            this.tlpMain = new ZenveNo.UI.TableLayoutPanel();
            this.mgbTestList = new ZenveNo.UI.MenuGroupBox();
            this.lvTestList = new ZenveNo.UI.ListView();
            this.chTestName = new System.Windows.Forms.ColumnHeader();
            this.ilTestImages = new System.Windows.Forms.ImageList(this.components);
            this.tlpMain.SuspendLayout();
            this.mgbTestList.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.ImageTransparentColor = System.Drawing.Color.Empty;
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.BtnApply_Click);
            // 
            // mgbPanel
            // 
            this.mgbPanel.CanToggle = false;
            this.mgbPanel.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
            this.mgbPanel.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Gradient;
            this.mgbPanel.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            resources.ApplyResources(this.mgbPanel, "mgbPanel");
            this.mgbPanel.ForeColor = System.Drawing.Color.White;
            this.mgbPanel.HideControlsInCaption = false;
            this.mgbPanel.Name = "mgbPanel";
            this.mgbPanel.RoundedCorners = ZenveNo.UI.Corners.TopLeft | ZenveNo.UI.Corners.TopRight | ZenveNo.UI.Corners.BottomLeft | ZenveNo.UI.Corners.BottomRight;
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.mgbPanel, 1, 0);
            this.tlpMain.Controls.Add(this.mgbTestList, 0, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // mgbTestList
            // 
            this.mgbTestList.CanToggle = false;
            this.mgbTestList.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.None;
            this.mgbTestList.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Gradient;
            this.mgbTestList.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.mgbTestList.Controls.Add(this.lvTestList);
            resources.ApplyResources(this.mgbTestList, "mgbTestList");
            this.mgbTestList.ForeColor = System.Drawing.Color.White;
            this.mgbTestList.HideControlsInCaption = false;
            this.mgbTestList.Name = "mgbTestList";
            this.mgbTestList.RoundedCorners = ZenveNo.UI.Corners.TopLeft | ZenveNo.UI.Corners.TopRight | ZenveNo.UI.Corners.BottomLeft | ZenveNo.UI.Corners.BottomRight;
            // 
            // lvTestList
            // 
            this.lvTestList.CausesValidation = false;
            this.lvTestList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTestName});
            resources.ApplyResources(this.lvTestList, "lvTestList");
            this.lvTestList.HideSelection = false;
            this.lvTestList.MultiSelect = false;
            this.lvTestList.Name = "lvTestList";
            this.lvTestList.ShowGroups = false;
            this.lvTestList.SmallImageList = this.ilTestImages;
            this.lvTestList.UseCompatibleStateImageBehavior = false;
            this.lvTestList.View = System.Windows.Forms.View.SmallIcon;
            this.lvTestList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ListView1_ItemSelectionChanged);
            // 
            // chTestName
            // 
            resources.ApplyResources(this.chTestName, "chTestName");
            // 
            // ilTestImages
            // 
            this.ilTestImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTestImages.ImageStream")));
            this.ilTestImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTestImages.Images.SetKeyName(0, "TestImage");
            // 
            // SettingsTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsTest";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsTest_FormClosing);
            this.tlpMain.ResumeLayout(false);
            this.mgbTestList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ZenveNo.UI.Button btnOk;
        private ZenveNo.UI.Button btnCancel;
        private ZenveNo.UI.Button btnApply;
        private ZenveNo.UI.MenuGroupBox mgbPanel;
        private ZenveNo.UI.TableLayoutPanel tlpMain;
        private ZenveNo.UI.MenuGroupBox mgbTestList;
        private ZenveNo.UI.ListView lvTestList;
        private System.Windows.Forms.ColumnHeader chTestName;
        private System.Windows.Forms.ImageList ilTestImages;
    }
}
