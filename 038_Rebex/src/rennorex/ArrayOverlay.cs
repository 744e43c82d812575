using System.Runtime.InteropServices;

namespace rennorex {
	/// <summary>
	/// Overlays one array reference as byte, ulong and uint arrays.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct ArrayOverlay {

		/// <summary>
		/// The array viewed as a byte[].
		/// </summary>
		[FieldOffset(0)]
		public byte[] Bytes;

		/// <summary>
		/// The array viewed as an ulong[].
		/// </summary>
		[FieldOffset(0)]
		public ulong[] UInt64s;

		/// <summary>
		/// The array viewed as an uint[].
		/// </summary>
		[FieldOffset(0)]
		public uint[] UInt32s;
	}
}
