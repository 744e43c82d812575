/*
 * Read-only view of a channel: name, creation time, byte counters and transport.
 */
namespace cybas;

using System;

internal interface IChannelInfo : zsagw
{
    string Name { get; }
    DateTime CreatedAt { get; }
    long BytesReceived { get; }
    long BytesSent { get; }
    ITransport Transport { get; }
}
