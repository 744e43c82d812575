/*
 * Holds value types made only of public mutable fields, with no behaviour.
 */
using System.Runtime.InteropServices;

namespace Rebex.Internal
{
	internal struct RangeInfo
	{
		public int Start;
		public int Count;
		public int Offset;
		public int Total;
	}

	internal struct NamedFlag
	{
		public string Name;
		public bool IsSet;
	}

	/// <summary>
	/// All three array fields share offset 0, so assigning any one replaces the reference the
	/// others read.
	/// </summary>
	[StructLayout(LayoutKind.Explicit)]
	internal struct ByteArrayUnion
	{
		[FieldOffset(0)]
		public byte[] Bytes;
		[FieldOffset(0)]
		public ulong[] UInt64s;
		[FieldOffset(0)]
		public uint[] UInt32s;
	}

	internal struct EccKeyParameters
	{
		public string CurveName;
		public byte[] X;
		public byte[] Y;
		public byte[] D;
	}
}
