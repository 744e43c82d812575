/*
 * Channel with session bookkeeping: a name, open time, byte counts in each direction, and an
 * attached handler with its type.
 */
using System;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
    internal interface ISessionChannel : IChannel
    {
        string Name { get; }
        DateTime OpenedAt { get; }
        long BytesReceived { get; }
        long BytesSent { get; }
        void Attach(IChannelHandler handler, string type);
        IChannelHandler Handler { get; }
    }
}
