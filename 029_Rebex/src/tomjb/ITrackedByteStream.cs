/*
 * IAsyncByteStream with a name, a creation time, read and written byte counters and an associated
 * IForwardedChannel.
 */
using Rebex;
using System;

namespace tomjb;

internal interface ITrackedByteStream : IAsyncByteStream
{
    string Name { get; }
    DateTime CreatedAt { get; }
    long BytesRead { get; }
    long BytesWritten { get; }
    IForwardedChannel Channel { get; }
}
