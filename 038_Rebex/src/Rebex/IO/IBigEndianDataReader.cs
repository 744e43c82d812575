/*
 * Reads big-endian binary data from a buffer with a settable position: raw bytes, booleans,
 * fixed-size integers, strings, string lists, blocks and big integers. Data comes back either
 * copied or as shared views of the underlying buffer, and that buffer can be released or swapped.
 */
using System;
using Rebex.Utils;

namespace Rebex.IO
{
	internal interface IBigEndianDataReader : IDisposable
	{
		int Length { get; }
		int Position { get; set; }
		void Ignore(int count);
		byte ReadByte();
		void ReadData(byte[] buffer, int offset, int count);
		byte[] ReadData(int count);
		ArrayView<byte> ReadDataShared(int count);
		byte[] ReadAll();
		bool ReadBoolean();
		long ReadInt64();
		ulong ReadUInt64();
		int ReadInt32();
		uint ReadUInt32();
		short ReadInt16();
		ushort ReadUInt16();
		byte[] ReadBlock();
		string ReadNullTerminatedString();
		string ReadString();
		string[] ReadList();
		byte[] ReadBigInt();
		string ReadRawString();
		ArrayView<byte> GetBufferView();
		ArrayView<byte> ReleaseBufferView();
		ArrayView<byte> ChangeBufferView(ArrayView<byte> newBuffer);
	}
}
