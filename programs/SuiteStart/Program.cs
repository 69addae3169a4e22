using System;
using System.Windows.Forms;
using IA.SuiteCommon.SuiteUi;
using SessionStore;
using ZenveNo.DatabaseInterface;

namespace SuiteStart
{
    internal static class Program
    {
        /// <summary>
        /// Starts the suite on the session store (SuiteStarter: the suite logic, the hardware, each
        /// module's logic and view through part 001) and runs its window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The suite opens on a client, so the modules can store and list their sessions.
            FileDatabase database = new FileDatabase(SuiteStarter.DataFolder, DatabaseType.IAustria);
            database.OpenFirstClient();
            Application.Run(SuiteStarter.Start(database));
        }
    }
}
