/*
 * TLS channel over an inner channel with an id. NegotiateAsync yields a gqrfi of TlsVersion,
 * HandshakeCompletion yields a HandshakeState, and Completion and CloseAsync are plain tasks.
 */
using Rebex.Net;

using System.Threading.Tasks;

namespace gnyis;

interface ITlsChannel : mfdey, jifmg, fqlqz, System.IDisposable, System.IAsyncDisposable, rnldm, igqjc
{
	int Id { get; }
	mfdey InnerChannel { get; }
	Task Completion { get; }
	Task<HandshakeState> HandshakeCompletion { get; }
	Task<gqrfi<Rebex.Net.TlsVersion>> NegotiateAsync(gntax options);
	Task CloseAsync();
}
