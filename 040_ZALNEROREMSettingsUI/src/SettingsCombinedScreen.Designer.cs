namespace ZALNERO.REM.SettingsUI
{
    using ZenveNo.UI;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public partial class SettingsCombinedScreen
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ListBox PossibleListBox;
        private TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private Button Down_Listbox_Btn;
        private Button Up_Listbox_Btn;
        private Button Cancel_Btn;
        private Button Accept_Btn;
        private MenuGroupBox UnassignedGroupBox;
        private MenuGroupBox CombinedTestScreenGroupBox;
        private ToolTip toolTip;
        private Button AddNewTabBtn;
        private Button DeleteTabBtn;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsCombinedScreen));
            this.tableLayoutPanel1 = new ZenveNo.UI.TableLayoutPanel();
            this.UnassignedGroupBox = new ZenveNo.UI.MenuGroupBox();
            this.PossibleListBox = new ZenveNo.UI.ListBox();
            this.CombinedTestScreenGroupBox = new ZenveNo.UI.MenuGroupBox();
            this.tabControl = new ZenveNo.UI.TabControl();
            this.Up_Listbox_Btn = new ZenveNo.UI.Button();
            this.Down_Listbox_Btn = new ZenveNo.UI.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.AddNewTabBtn = new ZenveNo.UI.Button();
            this.Accept_Btn = new ZenveNo.UI.Button();
            this.Cancel_Btn = new ZenveNo.UI.Button();
            this.DeleteTabBtn = new ZenveNo.UI.Button();
            this.toolTip = new ZenveNo.UI.ToolTip();
            this.tableLayoutPanel1.SuspendLayout();
            this.UnassignedGroupBox.SuspendLayout();
            this.CombinedTestScreenGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.UnassignedGroupBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.CombinedTestScreenGroupBox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.Up_Listbox_Btn, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Down_Listbox_Btn, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // UnassignedGroupBox
            // 
            this.UnassignedGroupBox.CanToggle = false;
            this.UnassignedGroupBox.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.TextOnly;
            this.UnassignedGroupBox.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Square;
            this.UnassignedGroupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.UnassignedGroupBox.Controls.Add(this.PossibleListBox);
            resources.ApplyResources(this.UnassignedGroupBox, "UnassignedGroupBox");
            this.UnassignedGroupBox.ForeColor = System.Drawing.Color.White;
            this.UnassignedGroupBox.Name = "UnassignedGroupBox";
            this.UnassignedGroupBox.RoundedCorners = ZenveNo.UI.Corners.All;
            this.tableLayoutPanel1.SetRowSpan(this.UnassignedGroupBox, 4);
            // 
            // PossibleListBox
            // 
            this.PossibleListBox.AllowDrop = true;
            this.PossibleListBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PossibleListBox, "PossibleListBox");
            this.PossibleListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.PossibleListBox.ForeColor = System.Drawing.Color.White;
            this.PossibleListBox.Name = "PossibleListBox";
            this.PossibleListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.PossibleListBox.DragOver += new System.Windows.Forms.DragEventHandler(this.PossibleListBox_DragOver);
            this.PossibleListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.PossibleListBox_DragDrop);
            this.PossibleListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListBox_MouseDown);
            // 
            // CombinedTestScreenGroupBox
            // 
            this.CombinedTestScreenGroupBox.CanToggle = false;
            this.CombinedTestScreenGroupBox.CaptionFormatFlag = ZenveNo.UI.MenuGroupBox.FormatFlag.TextOnly;
            this.CombinedTestScreenGroupBox.CaptionStyle = ZenveNo.UI.MenuGroupBox.CaptionStyleEnum.Square;
            this.CombinedTestScreenGroupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.CombinedTestScreenGroupBox.Controls.Add(this.tabControl);
            resources.ApplyResources(this.CombinedTestScreenGroupBox, "CombinedTestScreenGroupBox");
            this.CombinedTestScreenGroupBox.ForeColor = System.Drawing.Color.White;
            this.CombinedTestScreenGroupBox.Name = "CombinedTestScreenGroupBox";
            this.CombinedTestScreenGroupBox.RoundedCorners = ZenveNo.UI.Corners.All;
            this.tableLayoutPanel1.SetRowSpan(this.CombinedTestScreenGroupBox, 4);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.TabColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // AddNewTabBtn
            // 
            resources.ApplyResources(this.AddNewTabBtn, "AddNewTabBtn");
            this.AddNewTabBtn.ImageTransparentColor = System.Drawing.Color.Empty;
            this.AddNewTabBtn.Name = "AddNewTabBtn";
            this.toolTip.SetToolTip(this.AddNewTabBtn, resources.GetString("AddNewTabBtn.ToolTip"));
            this.AddNewTabBtn.Click += new System.EventHandler(this.AddNewTabBtn_Click);
            // 
            // DeleteTabBtn
            // 
            resources.ApplyResources(this.DeleteTabBtn, "DeleteTabBtn");
            this.DeleteTabBtn.ImageTransparentColor = System.Drawing.Color.Empty;
            this.DeleteTabBtn.Name = "DeleteTabBtn";
            this.toolTip.SetToolTip(this.DeleteTabBtn, resources.GetString("DeleteTabBtn.ToolTip"));
            this.DeleteTabBtn.Click += new System.EventHandler(this.DeleteTabBtn_Click);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // Cancel_Btn
            // 
            resources.ApplyResources(this.Cancel_Btn, "Cancel_Btn");
            this.Cancel_Btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Btn.ImageTransparentColor = System.Drawing.Color.Empty;
            this.Cancel_Btn.Name = "Cancel_Btn";
            this.toolTip.SetToolTip(this.Cancel_Btn, resources.GetString("Cancel_Btn.ToolTip"));
            // 
            // Accept_Btn
            // 
            resources.ApplyResources(this.Accept_Btn, "Accept_Btn");
            this.Accept_Btn.ImageTransparentColor = System.Drawing.Color.Empty;
            this.Accept_Btn.Name = "Accept_Btn";
            this.toolTip.SetToolTip(this.Accept_Btn, resources.GetString("Accept_Btn.ToolTip"));
            this.Accept_Btn.Click += new System.EventHandler(this.Accept_Btn_Click);
            // 
            // Down_Listbox_Btn
            // 
            resources.ApplyResources(this.Down_Listbox_Btn, "Down_Listbox_Btn");
            this.Down_Listbox_Btn.ImageTransparentColor = System.Drawing.Color.Empty;
            this.Down_Listbox_Btn.Name = "Down_Listbox_Btn";
            this.toolTip.SetToolTip(this.Down_Listbox_Btn, resources.GetString("Down_Listbox_Btn.ToolTip"));
            this.Down_Listbox_Btn.Click += new System.EventHandler(this.Down_Listbox_Btn_Click);
            // 
            // Up_Listbox_Btn
            // 
            resources.ApplyResources(this.Up_Listbox_Btn, "Up_Listbox_Btn");
            this.Up_Listbox_Btn.ImageTransparentColor = System.Drawing.Color.Empty;
            this.Up_Listbox_Btn.Name = "Up_Listbox_Btn";
            this.toolTip.SetToolTip(this.Up_Listbox_Btn, resources.GetString("Up_Listbox_Btn.ToolTip"));
            this.Up_Listbox_Btn.Click += new System.EventHandler(this.Up_Listbox_Btn_Click);
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.Transparent;
            this.toolTip.OwnerDraw = true;
            // 
            // SettingsCombinedScreen
            // 
            this.CancelButton = this.Cancel_Btn;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.DeleteTabBtn);
            this.Controls.Add(this.AddNewTabBtn);
            this.Controls.Add(this.Accept_Btn);
            this.Controls.Add(this.Cancel_Btn);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsCombinedScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.UnassignedGroupBox.ResumeLayout(false);
            this.CombinedTestScreenGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
