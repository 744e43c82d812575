/*
 * Holds a handle of two pointers in unmanaged memory, zeroed on creation; IsZero is true only when
 * both pointers are zero, and SetToInvalid zeroes them again.
 */
using System;
using Rebex.Utils.Interop;

namespace Rebex.Security.Authentication
{
	internal abstract class SspiHandle : UnmanagedBlock
	{
		public SspiHandle() : base(IntPtr.Size * 2)
		{
			SetToInvalid();
		}

		public bool IsZero
		{
			get
			{
				var high = ReadIntPtr(IntPtr.Size);
				var low = ReadIntPtr(0);
				if (high == IntPtr.Zero && low == IntPtr.Zero)
					return true;

				return false;
			}
		}

		/// <summary>
		/// Sets the handle to uninitialized (or invalid) state.
		/// </summary>
		public void SetToInvalid()
		{
			WriteIntPtr(0, IntPtr.Zero);
			WriteIntPtr(IntPtr.Size, IntPtr.Zero);
		}
	}
}
