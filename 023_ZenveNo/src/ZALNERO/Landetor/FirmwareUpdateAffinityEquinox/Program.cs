/*
 * Starts the firmware-update desktop app. It gives the hardware layer the app's resource manager,
 * then reads the command-line arguments and runs either the automatic form or the interactive main
 * form. A shared cleanup runs once that form closes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using ZenveNo.CodeDownloader.Landetor;

namespace ZALNERO.Landetor.FirmwareUpdateAffinityEquinox
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Get command line
            string[] args = Environment.GetCommandLineArgs();

            // Parse parameters
            bool auto = false;

            LandetorHardware.ResourceManager = Properties.Resources.ResourceManager;

            // Starts at 1 because element 0 of GetCommandLineArgs is the program path.
            for (int index = 1; index < args.Length; index++)
            {
                // Lowercasing with the invariant culture makes "/AUTO" and "/Auto" match too.
                if (args[index].ToLower(CultureInfo.InvariantCulture) == "/auto")
                {
                    auto = true;
                }
                else
                {
                    // An unknown argument only shows a message and startup goes on; for "app.exe
                    // /auto x", auto becomes true and a message names parameter 2.
                    ZenveNo.UI.MessageBox.Show("Invalid command line options on parameter " + index.ToString());
                }
            }

            // Call Run on a Form
            if (auto)
            {
                Application.Run(new AutoForm());
            }
            else
            {
                Application.Run(new MainForm());
            }

            // Application.Run blocks, so this runs only after the chosen form has closed.
            ZenveNo.Logic.Tools.AutoDispose.Cleanup();
        }
    }
}
