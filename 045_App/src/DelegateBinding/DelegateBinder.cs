using System;
using System.Reflection;
namespace DelegateBinding
{
	/// <summary>
	/// Binds the static delegate fields of a type to the methods resolved from the fields' metadata tokens.
	/// </summary>
	class DelegateBinder
	{
		internal static Module runtimeModule;

		static DelegateBinder()
		{
			runtimeModule = typeof(DelegateBinder).Assembly.ManifestModule;
		}

		/// <param name="typemdt"> metadata token </param>

		internal static void BindDelegates(int typemdt)
		{
			Type delegateType;
			delegateType = runtimeModule.ResolveType(33554432 + typemdt);
			MethodInfo method;
			foreach (FieldInfo field in delegateType.GetFields())
			{
				method = (MethodInfo)runtimeModule.ResolveMethod(field.MetadataToken + 100663296);
				field.SetValue(null, Delegate.CreateDelegate(delegateType, method));
			}
		}
	}
}
