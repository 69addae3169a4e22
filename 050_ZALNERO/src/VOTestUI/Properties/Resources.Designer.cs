using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
namespace VOTestUI.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
	public class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Resources()
		{
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static ResourceManager ResourceManager
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("VOTestUI.Properties.Resources", typeof(Resources).Assembly);
					Resources.resourceMan = resourceManager;
				}
				return Resources.resourceMan;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static CultureInfo Culture
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Resources.resourceCulture;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				Resources.resourceCulture = value;
			}
		}
		public static Bitmap Ear_blue_32x32
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = Resources.ResourceManager.GetObject(PayloadLoader.NativeLoader.DecryptString(560), Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}
		public static Bitmap Ear_red_32x32
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object @object = Resources.ResourceManager.GetObject(PayloadLoader.NativeLoader.DecryptString(592), Resources.resourceCulture);
				return (Bitmap)@object;
			}
		}
	}
}
