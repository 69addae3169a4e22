namespace DelegateProxies
{
	using System;
	using System.Reflection;

	internal class DelegateProxyResolver
	{
		internal static Module manifestModule;

		internal static void ResolveDelegates(Int32 typemdt)
		{
			// Adds the TypeDef token prefix 0x02000000, so typemdt 5 resolves token 0x02000005.
			Type delegateType = manifestModule.ResolveType(33554432 + typemdt);
			FieldInfo[] fields = delegateType.GetFields();
			foreach (FieldInfo field in fields)
			{
				// Field token 0x04000003 plus 0x06000000 gives 0x0A000003, the MemberRef with the
				// same row number.
				MethodInfo method = (MethodInfo)manifestModule.ResolveMethod(field.MetadataToken + 100663296);
				field.SetValue(null, Delegate.CreateDelegate(delegateType, method));
			}
		}

		static DelegateProxyResolver()
		{
			DelegateProxyResolver.manifestModule = typeof(DelegateProxyResolver).Assembly.ManifestModule;
		}
	}

}
