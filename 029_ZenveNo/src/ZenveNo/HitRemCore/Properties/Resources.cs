using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace ZenveNo.HitRemCore.Properties
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager temp = new ResourceManager("ZenveNo.HitRemCore.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static byte[] ChirpLog
		{
			get
			{
				object obj = ResourceManager.GetObject(StringLookup.ResourceStrings.SOpaRjQJFp(3924), resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] ChirpLogSpectra
		{
			get
			{
				object obj = ResourceManager.GetObject(StringLookup.ResourceStrings.SOpaRjQJFp(3944), resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] CouplerCompensation
		{
			get
			{
				object obj = ResourceManager.GetObject(StringLookup.ResourceStrings.SOpaRjQJFp(3978), resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] MultiFrequencySound
		{
			get
			{
				object obj = ResourceManager.GetObject(StringLookup.ResourceStrings.SOpaRjQJFp(4020), resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] MultiFrequencySound2048
		{
			get
			{
				object obj = ResourceManager.GetObject(StringLookup.ResourceStrings.SOpaRjQJFp(4062), resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] MultiFrequencySound2048Spectra
		{
			get
			{
				object obj = ResourceManager.GetObject(StringLookup.ResourceStrings.SOpaRjQJFp(4112), resourceCulture);
				return (byte[])obj;
			}
		}

		internal static byte[] MultiFrequencySoundSpectra
		{
			get
			{
				object obj = ResourceManager.GetObject(StringLookup.ResourceStrings.SOpaRjQJFp(4176), resourceCulture);
				return (byte[])obj;
			}
		}

		internal Resources()
		{
		}
	}
}
