// Stand-in for the database shell itself as its modules see it (ZenveNo.MIA.Shell.IShell): the
// modules it has loaded.
using System.Collections;

namespace ZenveNo.MIA.Shell
{
    public interface IShell
    {
        IEnumerable Modules { get; }
    }
}
