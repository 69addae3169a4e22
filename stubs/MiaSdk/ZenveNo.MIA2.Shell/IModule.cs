// Stand-in for the newer shell's module contract (ZenveNo.MIA2.Shell.IModule): the module a loader
// brings in; the shell opens it with its window, its database and itself.
using System.Windows.Forms;
using ZenveNo.MIA;

namespace ZenveNo.MIA2.Shell
{
    public interface IModule
    {
        void Open(Form miaForm, IMia mia, ZenveNo.MIA.Shell.IShell shell);
    }
}
