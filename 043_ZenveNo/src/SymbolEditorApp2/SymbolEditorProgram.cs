/*
 * Launches the Windows Forms app on an STA thread with visual styles and GDI-based text rendering,
 * then runs the message loop until the symbol list selection form closes.
 */
namespace SymbolEditorApp2
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ZenveNo.SymbolEditor;

    internal static class SymbolEditorProgram
    {
        [MethodImpl(MethodImplOptions.NoInlining), STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SymbolListSelectionForm());
        }
    }
}
