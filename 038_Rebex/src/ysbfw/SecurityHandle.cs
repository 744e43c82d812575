/*
 * A two-pointer native block that starts zeroed; IsEmpty reports whether both slots are still
 * zero, and Clear resets them.
 */
using System;
namespace ysbfw
{
	internal abstract class SecurityHandle : xrtaz
	{
		public bool IsEmpty
		{
			get
			{
				IntPtr lower = this.hqygo(0);
				IntPtr upper = this.hqygo(IntPtr.Size);
				return lower == IntPtr.Zero && upper == IntPtr.Zero;
			}
		}
		public SecurityHandle() : base(IntPtr.Size * 2)
		{
			this.Clear();
		}
		public void Clear()
		{
			this.acalc(0, IntPtr.Zero);
			this.acalc(IntPtr.Size, IntPtr.Zero);
		}
	}
}
