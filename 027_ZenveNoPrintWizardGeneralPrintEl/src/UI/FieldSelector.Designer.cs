using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZenveNo.PrintWizard.GeneralPrintElements.Data;
using ZenveNo.PrintWizard.GeneralPrintElements.Properties;
using ZenveNo.UI;
using Button = ZenveNo.UI.Button;
using CheckBox = ZenveNo.UI.CheckBox;
using ListView = ZenveNo.UI.ListView;
using Panel = ZenveNo.UI.Panel;
using TableLayoutPanel = ZenveNo.UI.TableLayoutPanel;
using ToolTip = ZenveNo.UI.ToolTip;

namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
    public class FieldSelector : GradientForm
    {
        public event EventHandler Reset;

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel;

        private ListView fieldsListView;

        private Button okButton;

        private Button cancelButton;

        private Panel buttonPanel;

        private IconButton moveDownButton;

        private IconButton moveUpButton;

        private ColumnHeader fieldColumnHeader;

        private IconButton removeButton;

        private IconButton insertButton;

        private IconButton resetButton;

        private ToolTip toolTip;

        private CheckBox useGloballyCheckBox;

        public ListView Fields
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fieldsListView;
            }
        }

        public bool UseGlobally
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return useGloballyCheckBox.Checked;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                useGloballyCheckBox.Checked = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FieldSelector()
        {
            InitializeComponent();
            resetButton.Image = ZenveNo.UI.Properties.Resources.Setup_24x24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveUpButton_Click(object sender, EventArgs e)
        {
            MoveSelectedUp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            MoveSelectedDown();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveButton_Click(object sender, EventArgs e)
        {
            if (fieldsListView.SelectedItems.Count > 0 && ((Property)fieldsListView.SelectedItems[0].Tag).IsGenerated)
            {
                fieldsListView.Items.Remove(fieldsListView.SelectedItems[0]);
                removeButton.Enabled = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertButton_Click(object sender, EventArgs e)
        {
            ListViewItem listViewItem;
            Property property;
            if (fieldsListView.SelectedItems.Count > 0)
            {
                listViewItem = fieldsListView.Items.Insert(fieldsListView.SelectedIndices[0], Resources.EmptyField);
                listViewItem.Checked = true;
                property = new Property(ResourceLoader.NativeLoader.LookupString(6768), Resources.EmptyField, null, PropertyType.String, true);
                listViewItem.Tag = property;
                return;
            }
            var listViewItem2 = fieldsListView.Items.Add(Resources.EmptyField);
            listViewItem2.Checked = true;
            var property2 = new Property(ResourceLoader.NativeLoader.LookupString(6782), Resources.EmptyField, null, PropertyType.String, true);
            listViewItem2.Tag = property2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FieldsListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (fieldsListView.SelectedItems.Count == 0)
            {
                return;
            }
            removeButton.Enabled = ((Property)fieldsListView.SelectedItems[0].Tag).IsGenerated;
            moveUpButton.Enabled = e.ItemIndex != 0;
            moveDownButton.Enabled = e.ItemIndex != fieldsListView.Items.Count - 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FieldsListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                if (e.Label != string.Empty)
                {
                    ((Property)fieldsListView.Items[e.Item].Tag).DisplayOveride = e.Label;
                }
                else
                {
                    e.CancelEdit = true;
                    fieldsListView.Items[e.Item].Text = Resources.EmptyField;
                    ((Property)fieldsListView.Items[e.Item].Tag).DisplayOveride = ResourceLoader.NativeLoader.LookupString(6796);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetButton_Click(object sender, EventArgs e)
        {
            if (Reset != null)
            {
                Reset(this, new EventArgs());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveSelectedUp()
        {
            if (fieldsListView.SelectedItems.Count == 0)
            {
                return;
            }
            var index = fieldsListView.SelectedItems[0].Index;
            if (index == 0)
            {
                return;
            }
            var listViewItem = fieldsListView.SelectedItems[0];
            var num = index - 1;
            fieldsListView.Items.RemoveAt(index);
            fieldsListView.Items.Insert(num >= 0 ? num : 0, listViewItem);
            fieldsListView.Items[num].Selected = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveSelectedDown()
        {
            if (fieldsListView.SelectedItems.Count == 0)
            {
                return;
            }
            var index = fieldsListView.SelectedItems[0].Index;
            if (index == fieldsListView.Items.Count - 1)
            {
                return;
            }
            var listViewItem = fieldsListView.SelectedItems[0];
            var num = index + 1;
            fieldsListView.Items.RemoveAt(index);
            fieldsListView.Items.Insert(num <= fieldsListView.Items.Count ? num : 0, listViewItem);
            fieldsListView.Items[num].Focused = true;
            fieldsListView.Items[num].Selected = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(FieldSelector));
            tableLayoutPanel = new TableLayoutPanel();
            fieldsListView = new ListView();
            fieldColumnHeader = new ColumnHeader();
            buttonPanel = new Panel();
            resetButton = new IconButton();
            removeButton = new IconButton();
            insertButton = new IconButton();
            moveDownButton = new IconButton();
            moveUpButton = new IconButton();
            okButton = new Button();
            useGloballyCheckBox = new CheckBox();
            cancelButton = new Button();
            toolTip = new ToolTip();
            tableLayoutPanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            componentResourceManager.ApplyResources(tableLayoutPanel, ResourceLoader.NativeLoader.LookupString(6810));
            tableLayoutPanel.Controls.Add(fieldsListView, 0, 0);
            tableLayoutPanel.Controls.Add(buttonPanel, 2, 0);
            tableLayoutPanel.Controls.Add(okButton, 0, 2);
            tableLayoutPanel.Controls.Add(useGloballyCheckBox, 0, 1);
            tableLayoutPanel.Controls.Add(cancelButton, 1, 2);
            tableLayoutPanel.Name = ResourceLoader.NativeLoader.LookupString(6848);
            fieldsListView.CheckBoxes = true;
            fieldsListView.Columns.AddRange(new[]
            {
                fieldColumnHeader
            });
            tableLayoutPanel.SetColumnSpan(fieldsListView, 2);
            componentResourceManager.ApplyResources(fieldsListView, ResourceLoader.NativeLoader.LookupString(6886));
            fieldsListView.FullRowSelect = true;
            fieldsListView.LabelEdit = true;
            fieldsListView.MultiSelect = false;
            fieldsListView.Name = ResourceLoader.NativeLoader.LookupString(6918);
            fieldsListView.UseCompatibleStateImageBehavior = false;
            fieldsListView.View = View.List;
            fieldsListView.AfterLabelEdit += FieldsListView_AfterLabelEdit;
            fieldsListView.ItemSelectionChanged += FieldsListView_ItemSelectionChanged;
            componentResourceManager.ApplyResources(fieldColumnHeader, ResourceLoader.NativeLoader.LookupString(6950));
            buttonPanel.Controls.Add(resetButton);
            buttonPanel.Controls.Add(removeButton);
            buttonPanel.Controls.Add(insertButton);
            buttonPanel.Controls.Add(moveDownButton);
            buttonPanel.Controls.Add(moveUpButton);
            componentResourceManager.ApplyResources(buttonPanel, ResourceLoader.NativeLoader.LookupString(6990));
            buttonPanel.Name = ResourceLoader.NativeLoader.LookupString(7006);
            resetButton.Hotkey = HotkeyPrefix.None;
            componentResourceManager.ApplyResources(resetButton, ResourceLoader.NativeLoader.LookupString(7022));
            resetButton.ImageTransparentColor = Color.Empty;
            resetButton.Name = ResourceLoader.NativeLoader.LookupString(7056);
            toolTip.SetToolTip(resetButton, componentResourceManager.GetString(ResourceLoader.NativeLoader.LookupString(7090)));
            resetButton.Click += ResetButton_Click;
            componentResourceManager.ApplyResources(removeButton, ResourceLoader.NativeLoader.LookupString(7140));
            removeButton.Hotkey = HotkeyPrefix.None;
            removeButton.Image = Resources.Remove_24x24;
            removeButton.ImageTransparentColor = Color.Empty;
            removeButton.Name = ResourceLoader.NativeLoader.LookupString(7186);
            toolTip.SetToolTip(removeButton, componentResourceManager.GetString(ResourceLoader.NativeLoader.LookupString(7232)));
            removeButton.Click += RemoveButton_Click;
            insertButton.Hotkey = HotkeyPrefix.None;
            insertButton.Image = Resources.Insert_white_24x24;
            insertButton.ImageTransparentColor = Color.Empty;
            componentResourceManager.ApplyResources(insertButton, ResourceLoader.NativeLoader.LookupString(7294));
            insertButton.Name = ResourceLoader.NativeLoader.LookupString(7334);
            toolTip.SetToolTip(insertButton, componentResourceManager.GetString(ResourceLoader.NativeLoader.LookupString(7374)));
            insertButton.Click += InsertButton_Click;
            moveDownButton.Hotkey = HotkeyPrefix.None;
            moveDownButton.Image = Resources.Down_white_24x24;
            moveDownButton.ImageTransparentColor = Color.Empty;
            componentResourceManager.ApplyResources(moveDownButton, ResourceLoader.NativeLoader.LookupString(7430));
            moveDownButton.Name = ResourceLoader.NativeLoader.LookupString(7462);
            moveDownButton.Click += MoveDownButton_Click;
            moveUpButton.Hotkey = HotkeyPrefix.None;
            moveUpButton.Image = Resources.Up_white_24x24;
            moveUpButton.ImageTransparentColor = Color.Empty;
            componentResourceManager.ApplyResources(moveUpButton, ResourceLoader.NativeLoader.LookupString(7494));
            moveUpButton.Name = ResourceLoader.NativeLoader.LookupString(7522);
            moveUpButton.Click += MoveUpButton_Click;
            componentResourceManager.ApplyResources(okButton, ResourceLoader.NativeLoader.LookupString(7550));
            okButton.DialogResult = DialogResult.OK;
            okButton.ImageTransparentColor = Color.Empty;
            okButton.Name = ResourceLoader.NativeLoader.LookupString(7570);
            componentResourceManager.ApplyResources(useGloballyCheckBox, ResourceLoader.NativeLoader.LookupString(7590));
            useGloballyCheckBox.Checked = true;
            useGloballyCheckBox.CheckState = CheckState.Checked;
            tableLayoutPanel.SetColumnSpan(useGloballyCheckBox, 3);
            useGloballyCheckBox.ForeColor = Color.White;
            useGloballyCheckBox.MinimumSize = new Size(0, 0);
            useGloballyCheckBox.Name = ResourceLoader.NativeLoader.LookupString(7632);
            toolTip.SetToolTip(useGloballyCheckBox, componentResourceManager.GetString(ResourceLoader.NativeLoader.LookupString(7674)));
            useGloballyCheckBox.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(cancelButton, ResourceLoader.NativeLoader.LookupString(7732));
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.ImageTransparentColor = Color.Empty;
            cancelButton.Name = ResourceLoader.NativeLoader.LookupString(7760);
            toolTip.BackColor = Color.Transparent;
            toolTip.OwnerDraw = true;
            AcceptButton = okButton;
            componentResourceManager.ApplyResources(this, ResourceLoader.NativeLoader.LookupString(7788));
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ControlBox = false;
            Controls.Add(tableLayoutPanel);
            Name = ResourceLoader.NativeLoader.LookupString(7802);
            ShowIcon = false;
            ShowInTaskbar = false;
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
