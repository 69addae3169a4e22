/*
 * Opens the calibration main form on an STA thread after hooking a process-wide handler that shows
 * unhandled exceptions, inner exceptions included, in a message box.
 */
using System;
using System.Windows.Forms;
using ZenveNo.Logic.Tools;
using ZALNERO.Landetor.CalibrationAffinityEquinox;

namespace Launcher2
{
	internal static class ProgramStart
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			AppDomain.CurrentDomain.UnhandledException += CurrentDomainUnhandledException;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
			// Reached only after Application.Run returns, that is, once the main form has closed.
			AutoDispose.Cleanup();
		}

		static void CurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Exception exception = (Exception)e.ExceptionObject;
			string display = FlattenExceptions(exception);

			MessageBox.Show(display);
		}

		private static string FlattenExceptions(Exception exception)
		{
			string display = String.Format("Unexpected ERROR: {0}\nStacktrace {1}",
				exception.Message,
				exception.StackTrace);

			if (exception.InnerException != null)
			{
				display += "\n-------INNER EXCEPTION----------\n";
				// The recursion walks the whole InnerException chain, so an exception with two
				// nested inners yields three message/stack blocks joined by two dividers.
				display += FlattenExceptions(exception.InnerException);
			}

			return display;
		}
	}
}
