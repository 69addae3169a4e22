namespace ZenveNo.PrintWizard
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenveNo.UI;
    using Button = ZenveNo.UI.Button;
    using ListBox = System.Windows.Forms.ListBox;

    /// <summary>
    /// Lists the print templates by name; OK takes the selected one.
    /// </summary>
    public class TemplateChooser : GradientForm
    {
        private ListBox listTemplates;
        private Button buttonOk;
        private Button buttonCancel;

        public TemplateChooser(IList<PrintTemplate> templates, string selectedId)
        {
            InitializeComponent();
            foreach (PrintTemplate template in templates)
            {
                int index = listTemplates.Items.Add(new TemplateItem(template));
                // With duplicate ids the last match stays selected. With no match nothing is
                // selected and SelectedId is null.
                if (template.Id == selectedId)
                {
                    listTemplates.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// The id of the selected template, or null when none is selected.
        /// </summary>
        public string SelectedId
        {
            get
            {
                // as gives null when nothing is selected.
                TemplateItem item = listTemplates.SelectedItem as TemplateItem;
                return item != null ? item.Template.Id : null;
            }
        }

        private void InitializeComponent()
        {
            listTemplates = new ListBox();
            buttonOk = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            listTemplates.Location = new Point(12, 12);
            listTemplates.Size = new Size(260, 200);
            listTemplates.Name = "listTemplates";
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new Point(116, 224);
            buttonOk.Size = new Size(75, 28);
            buttonOk.Name = "buttonOk";
            buttonOk.Text = "OK";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(197, 224);
            buttonCancel.Size = new Size(75, 28);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ClientSize = new Size(284, 264);
            Controls.Add(listTemplates);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "TemplateChooser";
            ResumeLayout(false);
        }

        /// <summary>
        /// A template as the list shows it: by its name.
        /// </summary>
        private class TemplateItem
        {
            public TemplateItem(PrintTemplate template)
            {
                Template = template;
            }

            public PrintTemplate Template { get; private set; }

            public override string ToString()
            {
                // The list box shows ToString, so the name is what users see and pick by.
                return Template.Name;
            }
        }
    }
}
