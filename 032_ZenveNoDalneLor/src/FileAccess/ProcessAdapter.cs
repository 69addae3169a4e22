namespace ZenveNo.DalneLor.FileAccess {
    using System.Diagnostics;

    /// <summary>
    /// Runs the measurement module program; each Start starts it anew.
    /// </summary>
    internal class ProcessAdapter : IProcessAdapter {
        private readonly Process process;

        public ProcessAdapter(string fileName, string arguments) {
            // Runs the file directly, without the shell.
            this.process = new Process { StartInfo = new ProcessStartInfo(fileName, arguments) { UseShellExecute = false } };
        }

        /// <summary>
        /// Throws until the process has exited.
        /// </summary>
        public int ExitCode {
            get { return this.process.ExitCode; }
        }

        public void Kill() {
            this.process.Kill();
        }

        public void Start() {
            this.process.Start();
        }

        /// <summary>
        /// False when the time runs out; the process then keeps running.
        /// </summary>
        public bool WaitForExit(int milliseconds) {
            return this.process.WaitForExit(milliseconds);
        }
    }
}
