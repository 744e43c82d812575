/*
 * Gathers the networking contracts. A connection handler is configured with a host, port and
 * timeout, started with a ConnectionContext, and exposes Completion and Closed tasks that callers
 * can await. Around it sit socket observers, owners and collections, a message sink, HTTP request
 * state, and sources for sequence numbers and byte counts. Enums name the connection, shutdown and
 * session stages, close reasons, transfer modes and address resolution choices.
 */
using System.Net;
using System.Net.Sockets;

namespace Rebex.Net.Internal;

internal interface IConnectionHandler : IAsyncDisposable
{
	string Name { get; }

	int Port { get; }

	void Configure(string host, int port, int timeout);

	int Timeout { get; }

	Type HandlerType { get; }

	Task Completion { get; }

	Task Closed { get; }

	Task StartAsync(ConnectionContext context, string host);

	Task StopAsync();

	ValueTask SendAsync(ArrayView<byte> data);

	Task FlushAsync();

	Task ShutdownAsync();
}

internal interface ISocketObserver
{
	void OnConnected(Socket socket);

	ValueTask OnConnectedAsync(Socket socket);

	void Log(LogLevel level, string message, Exception error);
}

internal interface ISocketOwner
{
	bool IsConnected();

	ISocket Socket { get; }
}

internal interface ISocketCollection
{
	ItemList<ISocket> Sockets { get; }

	ItemList<Socket> NativeSockets { get; }
}

internal interface IMessageSink
{
	Task PostAsync(object message);

	ValueTask CompleteAsync();
}

internal interface IHttpRequestState
{
	int Timeout { get; set; }

	CancellationTokenSource Cancellation { get; }

	string Method { get; set; }

	DecompressionMethods AutomaticDecompression { get; set; }

	HeaderCollection Headers { get; }

	void Abort();

	void Complete(bool success);

	void Fail(string message, Exception error);
}

internal interface ISequenceNumberSource
{
	ulong SequenceNumber { get; }
}

internal interface IByteCountSource
{
	ulong BytesProcessed { get; }
}

internal delegate TOutput Transformer<TInput, TOutput>(TInput input);

internal delegate bool LogErrorFilter(LogWriter log, int sessionObjectId, Exception error);

internal enum ConnectionState
{
	Idle = 0,
	Connecting = 1,
	Connected = 2,
	Closed = 3,
}

internal enum ShutdownMode
{
	None = 0,
	Graceful = 1,
	Forced = 2,
}

/// <summary>
/// The values rise in stage order from Created (0) to Closed (6), so numeric comparisons between
/// phases follow that sequence.
/// </summary>
internal enum SessionPhase
{
	Created = 0,
	Connecting = 1,
	Negotiating = 2,
	Authenticating = 3,
	Ready = 4,
	Closing = 5,
	Closed = 6,
}

internal enum CloseReason
{
	None = 0,
	Local = 1,
	Remote = 2,
	Timeout = 3,
	Error = 4,
	Disposed = 5,
}

/// <summary>
/// Read, Write and Append look like single bits, but Resume (5) equals Read|Append and Overwrite
/// (6) equals Write|Append. The enum has no [Flags] attribute, so these are separate names, yet a
/// test such as (mode &amp; Append) != 0 is also true for Resume and Overwrite.
/// </summary>
internal enum TransferMode
{
	None = 0,
	Read = 1,
	Write = 2,
	Append = 4,
	Resume = 5,
	Overwrite = 6,
}

internal enum ResolutionMode
{
	Default = 0,
	IPv4 = 1,
	IPv6 = 2,
	Any = 3,
}

internal enum EndpointRole
{
	Client = 0,
	Server = 1,
}
