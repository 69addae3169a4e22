/*
 * Registers the Affinity Suite module with the shell's module loader and supplies the module's
 * install directory, which it reads from the local machine registry.
 */
using System;
using ZenveNo.MIA.SuiteProxy;

namespace ZALNERO.Affinity.MIA.SuiteProxy
{
	[ZenveNo.MIA.Shell.ModuleType(Product = "Affinity Suite", Manufacturer = "ZALNERO", FrameworkVersion = "2.0", Priority=2, Version="1.0.0.0")]
	public sealed class AffinitySuiteModuleLoader : MiaModuleLoader
	{
		/// <summary>
		/// Affinity module loader constructor
		/// </summary>
		public AffinitySuiteModuleLoader()
		{
			Load(moduleName, "AffinitySuiteMiaLauncher", "AffinitySuiteMiaLauncher.SuiteModule");
		}

        private const string moduleName = "Affinity Suite";
		private const string hardwareName = "Affinity";


		/// <summary>
		/// If the key or value is missing, OpenSubKey or GetValue returns null and ToString throws.
		/// The catch then returns the fixed directory instead.
		/// </summary>
		protected override string ReadModulePath()
		{
			try
			{
				var regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ZALNERO\Affinity Suite\");
				return regkey.GetValue("InstallPath").ToString();
			}
			catch
			{
				return @"C:\project\Affinity\Module Suite\PC\Output\Debug\";
			}
		}

	}
}
