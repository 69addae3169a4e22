// Stand-in for the external database shell's program (the host of part 002's module loader):
// `MiaShell.exe [module assembly ...]` searches the assemblies named (Suite.dll beside it when none
// is) for module loaders and shows its window with a button for each module.
using System;
using System.Windows.Forms;

namespace MiaShell
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ShellForm(args.Length > 0 ? args : new[] { "Suite.dll" }));
        }
    }
}
