using System.Drawing;
using System.Windows.Forms;
using ZenveNo.SymbolEditor.Editor;

namespace ZenveNo.SymbolEditor
{
    /// <summary>
    /// Window around the symbol editor for one symbol list. It closes when the editor raises
    /// Notify, that is after the list has been saved or reset.
    /// </summary>
    public class SymbolEditorForm : Form
    {
        private readonly IASymbolEditor symbolEditor;

        public SymbolEditorForm(string symbolListName)
        {
            symbolEditor = new IASymbolEditor(symbolListName);
            symbolEditor.Dock = DockStyle.Fill;
            symbolEditor.Notify += Close;
            Text = symbolListName;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(symbolEditor.Width, symbolEditor.Height);
            Controls.Add(symbolEditor);
        }
    }
}
