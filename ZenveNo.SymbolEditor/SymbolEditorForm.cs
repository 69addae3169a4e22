using System.Windows.Forms;
using ZenveNo.SymbolEditor.Editor;

namespace ZenveNo.SymbolEditor
{
    /// <summary>
    /// Window around the symbol editor for one symbol list. It closes when the editor raises
    /// Notify, that is after the list has been saved or reset.
    /// </summary>
    public class SymbolEditorForm : ZenveNo.UI.GradientForm
    {
        private readonly IASymbolEditor symbolEditor;

        public SymbolEditorForm(string symbolListName)
        {
            symbolEditor = new IASymbolEditor(symbolListName);
            symbolEditor.Notify += Close;
            Text = symbolListName;
            BackColor = ZenveNo.UI.Colors.GreenDark;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(symbolEditor);
        }
    }
}
