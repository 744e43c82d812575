/*
 * Places three array reference fields at offset zero, so setting any one of them sets the
 * reference the other two read.
 */
using System.Runtime.InteropServices;

namespace fenronix
{
	[StructLayout(LayoutKind.Explicit)]
	internal struct ArrayUnion
	{
		[FieldOffset(0)]
		public byte[] Bytes;

		[FieldOffset(0)]
		public ulong[] UInt64s;

		[FieldOffset(0)]
		public uint[] UInt32s;
	}
}
