using System;
using System.Collections.Generic;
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

            // The database shell opens the suite on a client; the start opens the store's first one
            // (made when the store has none), so the modules can store and list their sessions.
            FileDatabase database = new FileDatabase(SuiteStarter.DataFolder, DatabaseType.IAustria);
            IList<IClient> clients = database.GetClients();
            database.CurrentClient = clients.Count > 0 ? clients[0] : database.NewClient(string.Empty, string.Empty);
            Application.Run(SuiteStarter.Start(database));
        }
    }
}
