/*
 * Reader contract over packet data with a fixed Length and a settable Position, so callers can
 * move back as well as Skip ahead. Typed reads cover bytes, booleans, signed and unsigned
 * integers, strings, name lists, blobs and mpints. Bytes, blobs and mpints also have variants that
 * return segments.
 */
using System;

namespace gnyis
{
    internal interface IPacketReader : IDisposable
    {
        int Length { get; }

        int Position { get; set; }

        void Skip(int count);

        byte ReadByte();

        void Read(byte[] buffer, int offset, int count);

        byte[] ReadBytes(int count);

        vesos<byte> ReadSegment(int count);

        // reads the remaining bytes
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

        vesos<byte> ReadBlobSegment();

        vesos<byte> ReadMpintSegment();

        vesos<byte> ReadBlobInto(vesos<byte> destination);
    }
}
