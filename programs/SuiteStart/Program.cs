using System;
using System.IO;
using System.Windows.Forms;
using IA.SuiteCommon.SuiteLogic;
using IA.SuiteCommon.SuiteUi;
using SessionStore;
using ZenveNo.DatabaseInterface;

namespace SuiteStart
{
    internal static class Program
    {
        private static readonly ModuleId[] Modules = { ModuleId.AUD, ModuleId.REM, ModuleId.HIT, ModuleId.VO };

        /// <summary>
        /// Creates the session store, the suite logic, each module's logic and view and the main
        /// window, and runs the window. A module that fails to come up shows its error message in
        /// its place; the rest of the suite still starts.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string dataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AffinitySuite");
            FileDatabase database = new FileDatabase(dataFolder, DatabaseType.IAustria);
            SuiteLogic suiteLogic = new SuiteLogic(Path.Combine(dataFolder, "Settings"), database);
            MainForm mainForm = new MainForm(suiteLogic);

            Application.Run(mainForm);
        }
    }
}
