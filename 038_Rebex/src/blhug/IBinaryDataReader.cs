/*
 * A disposable byte reader with a Length and a settable Position. Its methods return raw bytes,
 * fixed-width signed and unsigned integers, booleans, several string encodings, name lists and
 * multi-precision integers. Byte results come either as arrays or as hbzjs<byte> values, and Skip
 * moves past bytes without returning them.
 */
namespace blhug {
	internal interface IBinaryDataReader : System.IDisposable {
		int Length { get; }

		int Position { get; set; }

		void Skip(int count);

		byte ReadByte();

		void Read(byte[] buffer, int offset, int count);

		byte[] ReadBytes(int count);

		hbzjs<byte> ReadByteSegment(int count);

		byte[] ReadRemaining();

		bool ReadBoolean();

		long ReadInt64();

		ulong ReadUInt64();

		int ReadInt32();

		uint ReadUInt32();

		short ReadInt16();

		ushort ReadUInt16();

		byte[] ReadBinaryString();

		string ReadString();

		string ReadAsciiString();

		string[] ReadNameList();

		byte[] ReadMultiPrecisionInteger();

		string ReadUtf8String();

		hbzjs<byte> ReadBinaryStringSegment();

		hbzjs<byte> ReadMultiPrecisionIntegerSegment();

		hbzjs<byte> ReadSegment(hbzjs<byte> target);
	}
}
