/*
 * Adds reads and writes over array segments, each yielding an int through iikpm, to several
 * inherited interfaces.
 */
using System;
using Rebex.Net;
using Rebex.Net.Tls13;
namespace ipksn {
internal interface IAsyncSegmentStream : naxln, fiuuh, dzeel, IDisposable, hgeop, owsky {
    iikpm<int> ReadAsync(System.ArraySegment<byte> buffer);
    iikpm<int> WriteAsync(System.ArraySegment<byte> buffer);
}
}
