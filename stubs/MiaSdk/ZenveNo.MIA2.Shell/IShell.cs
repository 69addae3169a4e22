// Stand-in for the newer shell contract its modules talk to (ZenveNo.MIA2.Shell.IShell): a module
// reports that it closed and asks the shell for its other modules' services.
namespace ZenveNo.MIA2.Shell
{
    public interface IShell
    {
        void ModuleClosed(IModule module);

        T GetInterface<T>() where T : class;
    }
}
