namespace ZenveNo.DalneLor.FileAccess
{
    // Summary: Represents a wrapper for a System.Diagnostics.Process object.
    public interface IProcessAdapter
    {
        // Summary: Gets the exit code of the wrapped process.
        int ExitCode { get; }

        // Summary: Kills the wrapped process.
        void Kill();

        // Summary: Starts the wrapped process.
        void Start();

        // Summary: Waits for the wrapped process to be finished or the time is over.
        bool WaitForExit(int milliseconds);
    }
}
