// Written from its callers (Poly1305Managed, 029's SshAuthAgentNamedPipeDraterior): a byte view pinned in memory until Free.
using System;
using System.Runtime.InteropServices;

namespace Rebex.Utils.Interop
{
	internal struct PinnedByteArraySpan
	{
		private GCHandle handle;

		private int offset;

		public int Length { get; private set; }

		public static explicit operator PinnedByteArraySpan(ArrayView<byte> view)
		{
			PinnedByteArraySpan result = default(PinnedByteArraySpan);
			result.handle = GCHandle.Alloc(view.Array, GCHandleType.Pinned);
			result.offset = view.Offset;
			result.Length = view.Length;
			return result;
		}

		public IntPtr ToPtr()
		{
			return handle.AddrOfPinnedObject() + offset;
		}

		public void Free()
		{
			if (handle.IsAllocated)
			{
				handle.Free();
			}
		}
	}
}
