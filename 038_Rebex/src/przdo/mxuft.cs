// Written from its callers (aaeco.cs, Rebex.Common.cs CallCipher, 029 ydjpg.cs): a byte buffer pinned for a native call.
using System;
using System.Runtime.InteropServices;
using Rebex;

namespace przdo
{
	internal struct mxuft
	{
		private GCHandle handle;

		private readonly int offset;

		private readonly int length;

		/// <summary>
		/// Pins the whole array (a null array pins nothing and has a zero address).
		/// </summary>
		public mxuft(byte[] buffer)
			: this(buffer, 0, buffer == null ? 0 : buffer.Length)
		{
		}

		private mxuft(byte[] buffer, int offset, int length)
		{
			handle = buffer == null ? default(GCHandle) : GCHandle.Alloc(buffer, GCHandleType.Pinned);
			this.offset = offset;
			this.length = length;
		}

		/// <summary>
		/// Pins the array under a contiguous view; the address is that of the view's first item.
		/// </summary>
		public static explicit operator mxuft(ArrayView<byte> view)
		{
			return new mxuft(view.Array, view.Offset, view.Count);
		}

		/// <summary>
		/// Number of bytes at the address.
		/// </summary>
		public int zytdc
		{
			get { return length; }
		}

		/// <summary>
		/// Address of the first byte, or zero when nothing is pinned.
		/// </summary>
		public IntPtr ohifs()
		{
			if (!handle.IsAllocated)
			{
				return IntPtr.Zero;
			}

			return handle.AddrOfPinnedObject() + offset;
		}

		/// <summary>
		/// Releases the pin.
		/// </summary>
		public void djyfg()
		{
			if (handle.IsAllocated)
			{
				handle.Free();
			}
		}
	}
}
