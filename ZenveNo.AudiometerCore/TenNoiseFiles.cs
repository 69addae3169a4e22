using System;
using System.Collections.Generic;
using System.IO;

namespace ZenveNo.AudiometerCore
{
	/// <summary>
	/// The threshold-equalizing noise recordings (TenNoise\*.wav beside the program), listed once
	/// when the unit's driver is first used; none are there on a machine without them.
	/// </summary>
	internal static class TenNoiseFiles
	{
		private static readonly List<string> files = new List<string>();

		public static void LoadTenNoise()
		{
			files.Clear();
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TenNoise");
			if (Directory.Exists(folder))
			{
				files.AddRange(Directory.GetFiles(folder, "*.wav"));
			}
		}
	}
}
