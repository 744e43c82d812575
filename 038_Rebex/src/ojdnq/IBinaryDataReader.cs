/*
 * Reads typed values from a byte source of fixed Length at a settable Position. Byte data comes
 * either as byte[] or as oojdm<byte>: ReadBytes, ReadBlob and ReadMpint each have a segment
 * counterpart in ReadSegment, ReadBlobSegment and ReadMpintSegment.
 */
using System;
namespace ojdnq;
internal interface IBinaryDataReader : IDisposable
{
    int Length { get; }
    int Position { get; set; }
    void Skip(int count);
    byte ReadByte();
    void Read(byte[] buffer, int offset, int count);
    byte[] ReadBytes(int count);
    oojdm<byte> ReadSegment(int count);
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
    oojdm<byte> ReadBlobSegment();
    oojdm<byte> ReadMpintSegment();
    oojdm<byte> ReadInto(oojdm<byte> buffer);
}
