/*
 * A secure channel with a timeout and an InnerChannel. NegotiateAsync takes hctdd parameters,
 * HandshakeTask yields the HandshakeState the handshake reaches, and Completion and ShutdownAsync
 * cover shutdown.
 */
using System.Threading.Tasks;

namespace ollck;

internal interface ISecureChannel : qfnpa, rzibo, ytscy, System.IDisposable, System.IAsyncDisposable, micwr, IAsyncReader
{
	int Timeout { get; }

	qfnpa InnerChannel { get; }

	Task Completion { get; }

	Task<HandshakeState> HandshakeTask { get; }

	Task<ikeuc<suikp>> NegotiateAsync(hctdd parameters);

	Task ShutdownAsync();
}
