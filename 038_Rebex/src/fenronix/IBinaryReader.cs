/*
 * Contract for a disposable reader with a Length and a settable Position. Besides Skip, fixed-size
 * integers and raw bytes, it offers readers for blobs, mpints, several kinds of string and name
 * lists, and some of these return xmfen segments instead of arrays.
 */
using System;

namespace fenronix
{
	internal interface IBinaryReader : IDisposable
	{
		int Length { get; }

		int Position { get; set; }

		void Skip(int count);

		byte ReadByte();

		void Read(byte[] buffer, int offset, int count);

		byte[] ReadBytes(int count);

		xmfen<byte> ReadSegment(int count);

		byte[] ReadRemaining();

		bool ReadBoolean();

		long ReadInt64();

		ulong ReadUInt64();

		int ReadInt32();

		uint ReadUInt32();

		short ReadInt16();

		ushort ReadUInt16();

		byte[] ReadBlob();

		string ReadString();

		string ReadAsciiString();

		string[] ReadNameList();

		byte[] ReadMpint();

		string ReadUtf8String();

		xmfen<byte> ReadBlobSegment();

		xmfen<byte> ReadMpintSegment();

		xmfen<byte> ReadBlobInto(xmfen<byte> p0);
	}
}
