/*
 * Starts the report editor by enabling visual styles and GDI+ text rendering, then runs an
 * EditorForm on the STA thread until that window closes.
 */
using System;
using System.Resources;
using System.Collections;
using System.Windows.Forms;
using ZenveNoControls;
using SHDocVw;
using mshtml;
using System.Collections.Generic;
using ZenveNo.DatabaseInterface;
using ChilkatDotNet2;

namespace ReportEditor
{
	internal static class StartupLauncher
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			// This must run before any window is created, or Windows Forms throws.
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new ZenveNo.Report.EditorForm());
		}
	}
}
