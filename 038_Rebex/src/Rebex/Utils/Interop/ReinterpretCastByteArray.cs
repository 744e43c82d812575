namespace Rebex.Utils.Interop
{
	// Reinterpret byte array as ulong array, while keeping the original byte
	// array object's length, not the new type's length.
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
	internal struct ReinterpretCastByteArray
	{
		/// <summary>
		/// The three fields overlap at offset zero, so the same array object is seen with another
		/// element type while its length stays the byte count; for a 16-byte array,
		/// ULongArray.Length still reports 16, and only the first 2 elements are inside the
		/// allocation.
		/// </summary>
		[System.Runtime.InteropServices.FieldOffset(0)]
		public byte[] ByteArray;
		[System.Runtime.InteropServices.FieldOffset(0)]
		public ulong[] ULongArray;
		[System.Runtime.InteropServices.FieldOffset(0)]
		public uint[] UintArray;
	}
}
