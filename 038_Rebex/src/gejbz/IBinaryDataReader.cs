/*
 * Cursor-based reader over a byte source: Position moves within Length, Skip advances it, and
 * typed Read methods return primitives, strings, byte arrays or dgvdf<byte> views.
 */
using System;

namespace gejbz
{
    internal interface IBinaryDataReader : IDisposable
    {
        int Length { get; }

        /// <summary>
        /// Position has a setter, so callers can jump back and read again.
        /// </summary>
        int Position { get; set; }

        void Skip(int count);

        byte ReadByte();

        void Read(byte[] buffer, int offset, int count);

        byte[] ReadBytes(int count);

        dgvdf<byte> ReadSpan(int count);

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

        dgvdf<byte> ReadBlobSpan();

        dgvdf<byte> ReadMpintSpan();

        dgvdf<byte> ReadInto(dgvdf<byte> destination);
    }
}
