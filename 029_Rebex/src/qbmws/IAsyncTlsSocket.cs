/*
 * Defines an awaitable socket contract to negotiate, send and receive through array segments, read
 * the protocol version, and then shut down and close.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using yyd;
namespace qbmws
{
	internal interface IAsyncTlsSocket : scxbs, zkpil, System.IDisposable, cepfd
	{
		Task NegotiateAsync();
		Task<int> ReceiveAsync(System.ArraySegment<byte> buffer);
		Task<int> SendAsync(System.ArraySegment<byte> buffer);
		Task ShutdownAsync();
		Task<orpdu<Rebex.Net.TlsVersion>> GetProtocolVersionAsync();
		Task CloseAsync();
	}
}
