/*
 * An IDataChannel that adds a name, a creation time, byte counters held as long, and the ITunnel
 * it exposes.
 */
namespace pndmn {
    using Rebex;
    using Rebex.Net;
    using System.Net.Sockets;
    using System;
    internal interface IForwardedChannel : pndmn.IDataChannel {
        string Name { get;}
        System.DateTime CreatedAt { get;}
        long BytesSent { get;}
        long BytesReceived { get;}
        pndmn.ITunnel Tunnel { get;}
    }
}
