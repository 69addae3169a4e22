using System;
using System.Runtime.InteropServices;

namespace ZenveNo.InterfaceRemoteControl
{
	public abstract partial class DynamicCommDefinition
	{
		/// <summary>
		/// The address of the first element of an array of atom types (elementType is its element
		/// type). The array is not pinned, so callers copy through the address straight away.
		/// </summary>
		private static IntPtr GetPointer(Array array, Type elementType)
		{
			return Marshal.UnsafeAddrOfPinnedArrayElement(array, 0);
		}
	}
}
