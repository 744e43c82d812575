/*
 * Copies a string into unmanaged global memory as UTF-16 characters, mapping a null string to a
 * zero pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Rebex.Utils
{
	internal static class MarshalExt
	{
		[SecuritySafeCritical]
		public static IntPtr StringToHGlobalUni(string value)
		{
			// A null value allocates nothing, so the caller has no unmanaged memory to free.
			if (value == null)
			{
				return IntPtr.Zero;
			}
			return Marshal.StringToHGlobalUni(value);
		}
	}
}
