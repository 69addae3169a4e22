/*
 * Bridges the newer shell interface to the legacy shell. The main form is hidden when a module
 * opens, and shown again with the session finalized when a module closes.
 */
using System.Windows.Forms;
using ZenveNo.Remoting;
using ZenveNo.MIA;
using ZenveNo.MIA.Shell;

namespace ZenveNo.MIA2.Adapter
{
	class Shell : EternalMarshalByRefObject, ZenveNo.MIA2.Shell.IShell
	{
		readonly Form miaForm;
		readonly IMia miaDatabase;
		readonly ZenveNo.MIA.Shell.IShell mia1Shell;

		public Shell(
			Form miaForm,
			IMia miaDatabase,
			ZenveNo.MIA.Shell.IShell shell)
		{
			this.miaForm = miaForm;
			this.miaDatabase = miaDatabase;
			this.mia1Shell = shell;
		}

		public void ModuleClosed(ZenveNo.MIA2.Shell.IModule module)
		{
			if(!miaForm.Visible)
				miaForm.Show();
			miaDatabase.SessionFinalized();
		}


        public T GetInterface<T>() where T : class
        {
            // Returns the first legacy module that implements T, or null if none does.
            foreach (var module in mia1Shell.Modules)
                if (module as T != null) return module as T;
            return null;
        }

		internal void ModuleOpened()
		{
			miaForm.Hide();
		}
	}
}
