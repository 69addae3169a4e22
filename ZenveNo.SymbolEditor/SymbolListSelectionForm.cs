using System;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.SymbolEditor.Data;

namespace ZenveNo.SymbolEditor
{
    /// <summary>
    /// Main window of the symbol editor program: the symbol lists of the SymbolManager. The
    /// selected list opens in the symbol editor (button or double click).
    /// </summary>
    public class SymbolListSelectionForm : Form
    {
        private readonly ZenveNo.UI.ListBox listBoxSymbolLists;
        private readonly ZenveNo.UI.Button buttonEdit;

        public SymbolListSelectionForm()
        {
            listBoxSymbolLists = new ZenveNo.UI.ListBox();
            listBoxSymbolLists.Name = "listBoxSymbolLists";
            listBoxSymbolLists.Location = new Point(12, 12);
            listBoxSymbolLists.Size = new Size(260, 200);
            // A double click runs the same handler as the button, so both open the selected list
            // the same way.
            listBoxSymbolLists.DoubleClick += buttonEdit_Click;

            buttonEdit = new ZenveNo.UI.Button();
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Text = "buttonEdit";
            buttonEdit.Location = new Point(12, 220);
            buttonEdit.Size = new Size(260, 30);
            buttonEdit.Click += buttonEdit_Click;

            Text = "SymbolListSelectionForm";
            ClientSize = new Size(284, 262);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(listBoxSymbolLists);
            Controls.Add(buttonEdit);

            // The list is filled once, here. Lists that the SymbolManager gains later appear only
            // in a new form.
            foreach (string name in SymbolManager.Instance.AvailebelSymbolLists)
            {
                listBoxSymbolLists.Items.Add(name);
            }
            // Preselects the manager's current list, so Edit works without a click.
            listBoxSymbolLists.SelectedItem = SymbolManager.Instance.SelectedSymbolList;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            // With nothing selected, for example an empty list, the click does nothing.
            if (listBoxSymbolLists.SelectedItem == null)
            {
                return;
            }
            // The editor is modal and is disposed as soon as it closes.
            using (SymbolEditorForm symbolEditor = new SymbolEditorForm((string)listBoxSymbolLists.SelectedItem))
            {
                symbolEditor.ShowDialog(this);
            }
        }
    }
}
