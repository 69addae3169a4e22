using System.Windows.Forms;
using IA.SuiteCommon.SuiteUi;
using SessionStore;
using ZenveNo.DatabaseInterface;
using ZenveNo.MIA;
using ZenveNo.MIA2.Shell;

namespace AffinitySuiteMiaLauncher
{
    /// <summary>
    /// The suite as a module of the database shell, the type AffinitySuiteModuleLoader names. Opening
    /// it starts the suite on its session store (SuiteStarter), opened on a client as by the suite's
    /// own start, and shows the suite's window in place of the shell's, which comes back, with the
    /// shell told, when the suite's window closes.
    /// </summary>
    public class SuiteModule : IModule
    {
        public void Open(Form miaForm, IMia mia, ZenveNo.MIA.Shell.IShell shell)
        {
            ZenveNo.MIA2.Adapter.Shell miaShell = new ZenveNo.MIA2.Adapter.Shell(miaForm, mia, shell);
            FileDatabase database = new FileDatabase(SuiteStarter.DataFolder, DatabaseType.IAustria);
            database.OpenFirstClient();
            MainForm mainForm = SuiteStarter.Start(database);
            mainForm.FormClosed += (sender, e) => miaShell.ModuleClosed(this);
            miaShell.ModuleOpened();
            mainForm.Show();
        }
    }
}
