using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ntcst;

/// <summary>
/// Provides read-only settings.
/// </summary>
internal interface ISettingsProvider
{
    ISettings Settings { get; }
}

/// <summary>
/// Represents a read-only collection of named settings.
/// </summary>
internal interface ISettings
{
    /// <summary>
    /// Read-only access; ContainsKey should be checked before reading a key that may be absent.
    /// </summary>
    object this[string key] { get; }

    ICollection<string> Keys { get; }

    ICollection<object> Values { get; }

    bool ContainsKey(string key);

    IEnumerator<KeyValuePair<string, object>> GetEnumerator();
}

/// <summary>
/// Converts a value of one type into another.
/// </summary>
internal delegate T1 ValueConverter<T0, T1>(T0 ta1);

/// <summary>
/// Receives a segment of data asynchronously.
/// </summary>
internal delegate Task<int> AsyncSegmentReader<T0>(ArraySegment<T0> segment);

/// <summary>
/// Sends a segment of data asynchronously.
/// </summary>
internal delegate Task<int> AsyncSegmentWriter<T0>(ArraySegment<T0> segment);

/// <summary>
/// Processes a segment of data.
/// </summary>
internal delegate int SegmentHandler<T0>(ArraySegment<T0> segment);

/// <summary>
/// Writes log entries.
/// </summary>
internal interface ILogWriter
{
    wktdp Level { get; }

    /// <summary>
    /// Callers compare their level with Level before building costly messages.
    /// </summary>
    void Write(wktdp level, string area, string message);

    /// <summary>
    /// Only count bytes from offset are logged, so offset plus count must stay within the buffer.
    /// </summary>
    void Write(wktdp level, string area, string message, byte[] buffer, int offset, int count);
}

/// <summary>
/// Holds four integer values describing a region.
/// </summary>
internal struct ItemBounds
{
    /// <summary>
    /// These are plain public fields with no checks, so Width and Height can be zero or negative.
    /// </summary>
    public int Left;
    public int Top;
    public int Width;
    public int Height;
}

/// <summary>
/// Represents a registry of items.
/// </summary>
internal interface IItemRegistry
{
    void Add(akiod item);

    void Remove(akiod item);

    bool Contains(akiod item);

    bool Contains(string name);
}

/// <summary>
/// Represents a channel able to send and receive packets.
/// </summary>
internal interface IPacketChannel
{
    int Timeout { get; set; }

    /// <summary>
    /// The wait is given in microseconds, not milliseconds; 1000 is one millisecond.
    /// </summary>
    bool Poll(int microseconds);

    /// <summary>
    /// The return value is the number of bytes actually sent, which can be less than count.
    /// </summary>
    int Send(byte[] buffer, int offset, int count);

    /// <summary>
    /// The return value is the number of bytes actually read, which can be less than count.
    /// </summary>
    int Receive(byte[] buffer, int offset, int count);

    void Close();
}

/// <summary>
/// Provides a byte representation.
/// </summary>
internal interface IByteSource
{
    byte[] GetBytes();
}

/// <summary>
/// Tells whether a feature is available.
/// </summary>
internal interface IAvailability
{
    bool IsAvailable { get; }
}

/// <summary>
/// Stores named values.
/// </summary>
internal interface IPropertyStore
{
    object GetValue(string name);

    void SetValue(string name, object value);
}

/// <summary>
/// Locates services by their interface.
/// </summary>
internal interface IServiceLocator
{
    TInterface GetService<TInterface>() where TInterface : class;
}

/// <summary>
/// Reads primitive values from a packet.
/// </summary>
internal interface IPacketReader : IDisposable
{
    int Length { get; }

    /// <summary>
    /// Position can be set back to reread data; Skip moves it forward by count.
    /// </summary>
    int Position { get; set; }

    void Skip(int count);

    byte ReadByte();

    void Read(byte[] buffer, int offset, int count);

    byte[] ReadBytes(int count);

    fdobv<byte> ReadSpan(int count);

    byte[] ReadToEnd();

    bool ReadBoolean();

    long ReadInt64();

    ulong ReadUInt64();

    int ReadInt32();

    uint ReadUInt32();

    short ReadInt16();

    ushort ReadUInt16();

    /// <summary>
    /// Blob, Mpint and name-list reads follow SSH wire encoding, and each starts with a four-byte
    /// length.
    /// </summary>
    byte[] ReadBlob();

    string ReadString();

    string ReadAsciiString();

    string[] ReadNameList();

    byte[] ReadMpint();

    string ReadUtf8String();

    fdobv<byte> ReadBlobSpan();

    fdobv<byte> ReadMpintSpan();

    /// <summary>
    /// The data is read into the given destination, and the returned span covers the filled part.
    /// </summary>
    fdobv<byte> ReadBlobInto(fdobv<byte> destination);
}

/// <summary>
/// Writes a nested structure.
/// </summary>
internal interface IStructureWriter
{
    /// <summary>
    /// The length is given up front, so the content written before End has to match it.
    /// </summary>
    void Begin(zeqvn tag, bool constructed, int length);

    IStructureWriter BeginNested(zeqvn tag, bool constructed, int length);

    void Write(byte[] buffer, int offset, int count);

    void End();

    void Attach(jggrp target);
}
