/*
 * Positioned reader over data of known Length, from which callers take bytes, integers, strings,
 * name lists and segments.
 */
namespace swhhl {
    using System;

    /// <summary>
    /// Disposable, so whoever owns it must dispose it once reading is done.
    /// </summary>
    internal interface IBinaryReader : IDisposable {
        int Length { get; }
        /// <summary>
        /// Position is settable, so callers can seek to an absolute place as well as move through
        /// Skip.
        /// </summary>
        int Position { get; set; }

        void Skip(int offset);
        byte ReadByte();
        void Read(byte[] buffer, int index, int length);

        /// <summary>
        /// Reads that return arrays sit beside urpyx&lt;byte&gt; segment reads such as ReadSegment.
        /// </summary>
        byte[] ReadBytes(int length);
        urpyx<byte> ReadSegment(int length);
        byte[] ReadToEnd();

        bool ReadBoolean();
        long ReadInt64();
        ulong ReadUInt64();
        int ReadInt32();
        uint ReadUInt32();
        short ReadInt16();
        ushort ReadUInt16();

        byte[] ReadBlob();
        string ReadString();
        string ReadUtf8String();
        string[] ReadNameList();

        byte[] ReadMpint();
        string ReadAsciiString();

        urpyx<byte> ReadBlobSegment();
        urpyx<byte> ReadRemaining();
        urpyx<byte> ReadPayload(urpyx<byte> unprocessedBody);

    }
}
