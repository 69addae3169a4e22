/*
 * Reports fixed hardware settings: outputs set to the two side transducers, a version check that
 * always succeeds with 1.0.0, and the wave files found in one folder under common application
 * data.
 */
using System;
using System.IO;
using System.Linq;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.Hardware;
using OutputTransducer = ZenveNo.GeneralHardware.HitRem.OutputTransducer;

namespace Defaults
{
	internal class HardwareSettings : IHardwareSettings
	{
		private OutputTransducer leftOutput;

		private OutputTransducer rightOutput;

		public System.Collections.Generic.IEnumerable<string> AvailableWaveFiles
		{
			get
			{
				string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + StringLookup.ResourceStrings.SOpaRjQJFp(4436);
				if (!Directory.Exists(folder))
				{
					return Enumerable.Empty<string>();
				}
				// Returns the full paths that match the resource-defined search pattern. A missing
				// folder gives an empty sequence rather than an exception.
				return Directory.GetFiles(folder, StringLookup.ResourceStrings.SOpaRjQJFp(4514));
			}
		}

		public OutputTransducer LeftOutput
		{
			get
			{
				return leftOutput;
			}
			private set
			{
				leftOutput = value;
			}
		}

		public OutputTransducer RightOutput
		{
			get
			{
				return rightOutput;
			}
			private set
			{
				rightOutput = value;
			}
		}

		public HardwareSettings()
		{
			// The setters are private, so these values hold for the object's whole lifetime.
			LeftOutput = OutputTransducer.SideLeft;
			RightOutput = OutputTransducer.SideRight;
		}

		public bool IsSupportedSuiteVersion(out Version version)
		{
			version = new Version(1, 0, 0);
			return true;
		}
	}
}
