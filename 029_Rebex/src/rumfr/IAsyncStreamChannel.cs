/*
 * Internal stream channel that supports both synchronous and asynchronous disposal. It adds
 * receive and send over ArraySegment<byte>, each returning thfdn<int>.
 */
using System.Net.Security;
using System.Net.Sockets;

namespace rumfr;

internal interface IAsyncStreamChannel : rumfr.nylza, System.IDisposable, System.IAsyncDisposable, rumfr.jcwkk, rumfr.zsqup, rumfr.lgqmn
{
    rumfr.thfdn<int> ReceiveAsync(System.ArraySegment<byte> buffer);
    rumfr.thfdn<int> SendAsync(System.ArraySegment<byte> buffer);
}
