/*
 * Disposable cursor-based reader over a packet of Length bytes, with Skip and fixed-size integer,
 * boolean, string and raw-byte reads. Span variants return iqizc<byte> rather than byte[].
 */
using System;

namespace rpolm
{
	internal interface IPacketReader : IDisposable
	{
		int Length { get; }
		/// <summary>
		/// Position has a setter, so callers can move the cursor anywhere within the Length bytes,
		/// not just forward.
		/// </summary>
		int Position { get; set; }
		void Skip(int count);
		byte ReadByte();
		void Read(byte[] buffer, int offset, int count);
		byte[] ReadBytes(int count);
		iqizc<byte> ReadSpan(int count);
		byte[] ReadRemaining();
		bool ReadBoolean();
		long ReadInt64();
		ulong ReadUInt64();
		int ReadInt32();
		uint ReadUInt32();
		short ReadInt16();
		ushort ReadUInt16();
		byte[] ReadBinary();
		string ReadString();
		string ReadAsciiString();
		string[] ReadNameList();
		byte[] ReadMpint();
		string ReadUtf8String();
		iqizc<byte> ReadBinarySpan();
		iqizc<byte> ReadMpintSpan();
		iqizc<byte> ReadBinaryInto(iqizc<byte> buffer);
	}
}
