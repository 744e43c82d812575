/*
 * Cursor-style packet reader with a Length and a settable Position. Skip moves the position, and
 * Read methods decode bytes, booleans, 16-, 32- and 64-bit integers, blobs, strings, name lists
 * and mpints. The segment variants return cuidc<byte> where the others return byte[] or string.
 * ReadBlobInto takes a cuidc<byte> buffer supplied by the caller.
 */
using System;

namespace velmetor
{
	internal interface IPacketReader : IDisposable
	{
		int Length { get; }

		int Position { get; set; }

		void Skip(int count);

		byte ReadByte();

		void Read(byte[] buffer, int offset, int count);

		byte[] ReadBytes(int count);

		cuidc<byte> ReadSegment(int count);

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

		byte[] ReadMpInt();

		string ReadUtf8String();

		cuidc<byte> ReadBlobSegment();

		cuidc<byte> ReadMpIntSegment();

		cuidc<byte> ReadBlobInto(cuidc<byte> buffer);
	}
}
