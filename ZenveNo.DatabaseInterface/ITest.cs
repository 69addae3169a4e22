using System.IO;

namespace ZenveNo.DatabaseInterface
{
    /// <summary>
    /// One stored test of a session: its name and its data.
    /// </summary>
    public interface ITest
    {
        string Name { get; }

        Stream Data { get; }
    }
}
