/*
 * Presents a TLS 1.3 channel through the legacy ITlsSocket interface: it wraps a plain socket and
 * its lower-layer channel, and once negotiation starts it sends, receives, polls and counts
 * available bytes through a Tls13Channel built from the legacy TlsParameters. The expected order
 * is Connect, which records a server name, then Negotiate, which freezes the parameters and builds
 * the channel, then data transfer. _tlsChannel holds the secured channel only while it should be
 * used and is cleared by Unprotect or by end of stream in Poll. _tlsChannelPermanentRef keeps it
 * for Close and DisposeAsync. Synchronous members block on the shared async core and rethrow
 * Tls13Exception as TlsException and ObjectDisposedException as OperationCanceledException.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.AsyncHelpers;
using Rebex.Security.Authentication;
using Rebex.Security.Certificates;
using Rebex.Tasks;
using Rebex.Net.Channels;
using Rebex.Utils.Functional;
using Rebex.Net.Tls.Services;
using Rebex.Net.Tls13.DataFlow;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.Compatibility.Handshake;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Net.Misc;


using Rebex.Utils;
using Rebex;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;

namespace Rebex.Net.Tls13.Compatibility;

internal class Tls13Socket : ITlsSocketAsync, ITlsSocket, IChannelBindingProvider {
	public const int CLEANUP_TIMEOUT_IN_MS = 60000;
	/// <summary>
	/// Result of a poll read request that tlsChannelPoll treats as readable even when no data is
	/// counted as available.
	/// </summary>
	private const int SURROGATE_APP_DATA_RESULT = -255;
	private const string NOT_SUPPORTED_BY_THIS_SOCKET_TYPE_ERROR = "This functionality is not supported by this socket type.";
	private const string RENEGOTIATION_NOT_SUPPORTED_ERROR = "Renegotiation is not supported by the TLS 1.3 protocol.";
	/// <summary>
	/// Completed task with result 1 that seeds _lastPollTask, so the first Receive or Poll finds a
	/// finished request and clears it; 1 is neither 0 (end of stream) nor the surrogate value, so
	/// it triggers neither case.
	/// </summary>
	private static readonly Task<int> _oneByteReceivedInitialTask = TaskTools.FromResult(1);
	/// <summary>
	/// Only TlsServerEndPoint is listed, so HasChannelBinding reports every other binding type as
	/// unavailable.
	/// </summary>
	private static ArrayView<ChannelBindingType> _supportedBindingTypes = new ChannelBindingType[] {
		ChannelBindingType.TlsServerEndPoint
	}.Slice();

	private readonly ITlsDataFlowEntryNodesFactory _entryNodesFactory;
	private readonly ILog _log;
	private readonly IChannel _lowerLayerChannel;
	/// <summary>
	/// Turned on by negotiateCommonAsync to reject a second negotiation, and turned off by
	/// Unprotect.
	/// </summary>
	private readonly OnOffSwitch _negotiateStartSwitch;
	/// <summary>
	/// Once on, Receive returns 0 without reading and Poll without a secured channel reports
	/// readable. It is set when a receive returns 0 or a poll sees end of stream.
	/// </summary>
	private readonly OnOffSwitch _receiveEnd;
	private readonly TlsSocket _oldTlsSocket;
	/// <summary>
	/// True only when the constructor created _oldTlsSocket itself, in which case Close and
	/// DisposeAsync also close it.
	/// </summary>
	private readonly bool _ownOldTlsSocket;
	private readonly ISocket _socket;
	/// <summary>
	/// Answers Available and the poll checks. It reads the lower-layer channel unless
	/// PrimaryProvider is set to the secured channel.
	/// </summary>
	private readonly DefaultAvailableProvider _dataAvailableProvider;
	/// <summary>
	/// Receive request started by Poll and not yet consumed. It is null when none is pending, and
	/// the next Receive awaits it before reading.
	/// </summary>
	private Task<int>? _lastPollTask;
	private TlsParameters _parameters;
	private readonly LegacySocketTimeoutInfo _timeouts;
	/// <summary>
	/// Set to the secured channel during negotiation, and cleared by hideSecureChannel so that
	/// later I/O falls back to the plain socket.
	/// </summary>
	private Optional<ITlsChannel> _tlsChannel;
	/// <summary>
	/// Keeps the secured channel after _tlsChannel is cleared, so Close and DisposeAsync can still
	/// dispose it instead of closing the socket directly.
	/// </summary>
	private Optional<ITlsChannel> _tlsChannelPermanentRef;
	private ServerName _serverName;
	private readonly OnOffSwitch _shutdownWithReceiveCalled;
	/// <summary>
	/// Created fresh by createHandshakeSettings and filled during the handshake. Session, Cipher,
	/// the certificates and ApplicationProtocol read it only while IsReadAllowed is true.
	/// </summary>
	private Optional<ITlsConnectionInfo> _tlsConnectionInfo;
	private readonly ISocketExt? _socketExt;

	public Tls13Socket(Tls13SocketParameters tls13SocketParameters, ILog log) {
		_lowerLayerChannel = tls13SocketParameters.LowerLayerChannel;
		_socket = tls13SocketParameters.Socket;
		_entryNodesFactory = tls13SocketParameters.EntryNodesFactory;
		// Receive and send start unlimited; only the cleanup timeout is finite, at 60000 ms.
		_timeouts = new LegacySocketTimeoutInfo(
			receiveTimeout: TimeSpan.MaxValue,
			sendTimeout: TimeSpan.MaxValue,
			timeoutForCleanup: TimeSpan.FromMilliseconds(CLEANUP_TIMEOUT_IN_MS)
		);

		_dataAvailableProvider = DefaultAvailableProvider.FromIChannel(_lowerLayerChannel);
		_tlsConnectionInfo = Optional<ITlsConnectionInfo>.None;
		// Uses the supplied legacy socket when one is given, so the certificate adapter and the
		// connection info can refer to its instance; otherwise it creates and owns one.
		_oldTlsSocket = tls13SocketParameters.OldTlsSocket ?? new TlsSocket();
		_ownOldTlsSocket = tls13SocketParameters.OldTlsSocket == null;

		_tlsChannel = _tlsChannelPermanentRef = Optional<ITlsChannel>.None;
		// _parameters is still null here, so the read-only check in the setter passes, and a
		// read-only source is stored as a clone.
		Parameters = _oldTlsSocket.Parameters; // Don't set directly. We intend to use setter that performs side effects.
		_socketExt = _socket as ISocketExt;
		_negotiateStartSwitch = new OnOffSwitch();
		_lastPollTask = _oneByteReceivedInitialTask;
		_log = log;
		_receiveEnd = new OnOffSwitch();
		_shutdownWithReceiveCalled = new OnOffSwitch();
	}

	#region Public members (sync)
	public bool Poll(int microSeconds, SocketSelectMode mode) {
		try {
			// Once a channel exists, readiness is decided by a TLS-level receive request, not by
			// the raw socket, because buffered records may be decrypted without any new bytes
			// arriving.
			if (_tlsChannel.IsSome) {
				return tlsChannelPoll(microSeconds, _tlsChannel.UnsafeGetValue());
			}

			// After end of stream the next Receive returns 0 at once, so report readable without
			// touching the socket.
			return _receiveEnd.IsOn || _socket.Poll(microSeconds, mode);
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		} catch (ObjectDisposedException) {
			throw new OperationCanceledException();
		}
	}
	public int Send(byte[] buffer) => Send(buffer, 0, buffer.Length, SocketFlags.None);
	public int Send(byte[] buffer, SocketFlags socketFlags) => Send(buffer, 0, buffer.Length, socketFlags);
	public int Send(byte[] buffer, int size, SocketFlags socketFlags) => Send(buffer, 0, size, socketFlags);
	public int Send(byte[] buffer, int offset, int size) => Send(buffer, offset, size, SocketFlags.None);
	public int Send(ArraySegment<byte> buffer) => Send(buffer.Array!, buffer.Offset, buffer.Count, SocketFlags.None);
	/// <summary>
	/// socketFlags is not passed on; the send always goes to the secured channel or to the
	/// lower-layer channel.
	/// </summary>
	public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags) {
		try {
			var sendTask = sendCommonAsync(buffer, offset, size);
			sendTask.WaitAndRethrowFirstException();
			return sendTask.Result;
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		} catch (ObjectDisposedException) {
			throw new OperationCanceledException();
		}
	}


	public int Receive(byte[] buffer) => Receive(buffer, 0, buffer.Length, SocketFlags.None);
	public int Receive(byte[] buffer, SocketFlags socketFlags) => Receive(buffer, 0, buffer.Length, socketFlags);
	public int Receive(byte[] buffer, int size, SocketFlags socketFlags) => Receive(buffer, 0, size, socketFlags);
	public int Receive(byte[] buffer, int offset, int size) => Receive(buffer, offset, size, SocketFlags.None);
	public int Receive(ArraySegment<byte> buffer) => Receive(buffer.Array!, buffer.Offset, buffer.Count, SocketFlags.None);
	/// <summary>
	/// Blocks on the async receive, which first consumes any request left pending by Poll; a return
	/// of 0 also marks the receive end.
	/// </summary>
	public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags) {
		try {
			var receiveTask = receiveCommonAsync(buffer, offset, size);
			receiveTask.WaitAndRethrowFirstException();
			return receiveTask.Result;
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		} catch (ObjectDisposedException) {
			throw new OperationCanceledException();
		}
	}
	public void Negotiate() {
		negotiateCommonAsync().WaitAndRethrowFirstException();
	}
	public Tls13Result<TlsVersion> NegotiateInternal() {
		var negotiateTask = negotiateCommonAsync();
		negotiateTask.WaitAndRethrowFirstException();
		return negotiateTask.Result;
	}
	public void Renegotiate() {
		throw new InvalidOperationException(RENEGOTIATION_NOT_SUPPORTED_ERROR);
	}
	public void Unprotect() {
		try {
			// Throws unless the negotiation switch was on; turning it off is what marks the socket
			// as no longer secured.
			if (!_negotiateStartSwitch.Off()) {
				throw new InvalidOperationException("Socket has not been secured yet.");
			}

			// The reference is copied before hiding, because hideSecureChannel clears _tlsChannel
			// and detaches the channel from the available-data provider.
			var localSecureChannel = _tlsChannel;
			hideSecureChannel();

			// The python wolfSSL client does not respond to NotifyClosing but initiates it first.
			// Without this the connection sometimes gets closed before the goodbye message can be parsed correctly by the server.
			if (localSecureChannel.IsSome) {
				// Disposes the TLS layer while the socket stays open. _tlsChannelPermanentRef
				// still points at this channel, so Close will dispose it again rather than closing
				// _socket.
				localSecureChannel.UnsafeGetValue().Dispose();
			}

		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		}
		// No disposing. We're keeping the socket open and usable.
	}
	public void Connect(EndPoint remoteEP) {
		// For an IPEndPoint the address text becomes the server name for the handshake; any other
		// endpoint type clears it.
		createServerNameFromEndpoint(remoteEP);
		_socket.Connect(remoteEP);
	}

	public void Connect(string serverName, int serverPort) {
		// The host name given here is used as the handshake server name unless
		// TlsParameters.CommonName is set.
		_serverName = new ServerName(serverName);
		_socket.Connect(serverName, serverPort);
	}
	public void Shutdown(SocketShutdown how) {
		shutdownCommonAsync(how).Wait();
	}
	public void Close() {
		try {
			// Hides the channel first, so that calls racing with Close stop using the secured
			// channel.
			hideSecureChannel();
			// If a channel was ever created, disposing it closes the connection; otherwise the raw
			// socket is closed directly.
			if (_tlsChannelPermanentRef.IsSome) {
				_tlsChannelPermanentRef.UnsafeGetValue().Dispose();
			} else {
				_socket.Close();
			}

			if (_ownOldTlsSocket) {
				_oldTlsSocket.Close();
			}
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		}
	}

	public string? ServerNameCandidate {
		get {
			// An unset or cleared name reads back as an empty string, never null.
			if (!_serverName.IsValid) {
				return String.Empty;
			}

			return _serverName.Name;
		}
		set {
			if (String.IsNullOrEmpty(value)) {
				_serverName = default; // Don't do null and move on, rather than cluttering code elsewhere.
				return;
			}
			// The setter and the getter are the two ways to reach the name; Connect and
			// BeginConnect overwrite it later.
			_serverName = new ServerName(value!);
		}
	}
	public void Dispose() {
		Close();
	}

	public EndPoint Listen(ISocket controlSocket)
		=> throw new NotSupportedException("This method is no longer supported.");

	public ISocket Accept()
		=> throw new NotSupportedException("This method is no longer supported.");

	/// <summary>
	/// Null when the wrapped socket is not backed by a System.Net.Sockets.Socket.
	/// </summary>
	public Socket? Socket => _socket.TryGetSystemSocket().Socket.GetValueOrElse(null);
	public int Timeout {
		get => _timeouts.ReceiveTimeoutInMsForClient;
		// Updates the stored timeouts, then applies the receive value to the wrapped socket's
		// generic Timeout.
		set {
			_timeouts.ChangeTimeout(value);
			_socket.Timeout = _timeouts.ReceiveTimeoutInMs;
		}
	}
	public int ReceiveTimeout {
		get => _timeouts.ReceiveTimeoutInMsForClient;
		set {
			_timeouts.ChangeReceiveTimeout(value);

			// Using socket's native receive timeout so that it is mapped to an actual socket
			// and works with wrapping Stream classes like sockets do.
			// Also NOT applying a socket-specific timeout approach so that we don't obstruct
			// so that pollable sockets work as expected.
			var socket = _socket.TryGetSystemSocket().Socket;
			// A real OS socket gets its native ReceiveTimeout; other socket types only have the
			// generic Timeout.
			if (socket.IsSome) {
				socket.UnsafeGetValue().ReceiveTimeout = _timeouts.ReceiveTimeoutInMs;
			} else {
				_socket.Timeout = _timeouts.ReceiveTimeoutInMs;
			}
		}
	}
	public int SendTimeout {
		get => _timeouts.SendTimeoutInMsForClient;
		set {
			_timeouts.ChangeSendTimeout(value);

			// Using socket's native send timeout so that it is mapped to an actual socket
			// and works with wrapping Stream classes like sockets do.
			// Also NOT applying a socket-specific timeout approach so that we don't obstruct
			// so that pollable sockets work as expected.
			var socket = _socket.TryGetSystemSocket().Socket;
			// Same fallback as ReceiveTimeout, so on socket types that are not OS sockets this
			// also overwrites the generic Timeout used for receives.
			if (socket.IsSome) {
				socket.UnsafeGetValue().SendTimeout = _timeouts.SendTimeoutInMs;
			} else {
				_socket.Timeout = _timeouts.SendTimeoutInMs;
			}
		}
	}
	public EndPoint RemoteEndPoint => _socket.RemoteEndPoint;

	public EndPoint LocalEndPoint => _socket.LocalEndPoint;

	public SocketInformation Information => new(_socket);

	public bool Connected => _socket.Connected;

	public TlsSession? Session {
		get {
			try {
				// Yields a session only when the handshake stored a PSK ticket and the info may be
				// read; otherwise null.
				var sessionTicket =
					_tlsConnectionInfo.Where(info => info.IsReadAllowed).Select(info => info.LastPskSessionTicket).Select(sessionTicket => new TlsSession(sessionTicket));
				return sessionTicket.GetValueOrElse(null);
			} catch (Tls13Exception ex) {
				throw TlsException.Wrap(ex);
			}
		}
	}
	public TlsCipher Cipher {
		get {
			try {
				// Before any negotiation this returns TlsCipher.None; after negotiation it returns
				// null while the info is not readable or holds no cipher, since Join flattens the
				// nested Optional.
				if (_tlsConnectionInfo.IsNone) {
					return TlsCipher.None;
				}
				var cipher = _tlsConnectionInfo.Where(info => info.IsReadAllowed).Select(info => info.Cipher).Join();
				return cipher.GetValueOrElse(null);
			} catch (Tls13Exception ex) {
				throw TlsException.Wrap(ex);
			}
		}
	}
	public byte[]? GetUniqueBindingData() {
		try {
			// On the server side this always returns null.
			if (Parameters.Entity == TlsConnectionEnd.Server) {
				// This is TLS1.2 implementation, not usable for TLS1.3.
				return null;
			}
			if (_tlsConnectionInfo.IsNone) {
				return null;
			}

			// On a client with readable info, the unique binding data is the server Finished
			// message data as an array.
			var data = _tlsConnectionInfo.Where(info => info.IsReadAllowed).Select(info => info.ServerFinishedData.AsArray());
			return data.GetValueOrElse(null);
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		}
	}
	public string? ApplicationProtocol {
		get {
			try {
				// An empty protocol name is turned into null, so callers see null both when
				// nothing was agreed and when the info is not readable.
				var str = _tlsConnectionInfo.Where(info => info.IsReadAllowed).Select(info => !String.IsNullOrEmpty(info.ApplicationProtocol) ? info.ApplicationProtocol : null);
				return str.GetValueOrElse(() => null);
			} catch (Tls13Exception ex) {
				throw TlsException.Wrap(ex);
			}
		}
	}
	public CertificateChain? ServerCertificate {
		get {
			try {
				// Two Joins flatten the nested Optionals from the readable check, from
				// CertificatePair and from the certificate itself; any missing level gives null.
				var locaCertificate = _tlsConnectionInfo.Where(info => info.IsReadAllowed).Select(info => info.CertificatePair.Select(pair => pair.ServerCertificate)).Join().Join();
				return locaCertificate.GetValueOrElse(null);
			} catch (Tls13Exception ex) {
				throw TlsException.Wrap(ex);
			}
		}
	}
	public CertificateChain? ClientCertificate {
		get {
			try {
				var clientCertificate = _tlsConnectionInfo.Where(info => info.IsReadAllowed).Select(info => info.CertificatePair.Select(pair => pair.ClientCertificate)).Join().Join();
				return clientCertificate.GetValueOrElse(null);
			} catch (Tls13Exception ex) {
				throw TlsException.Wrap(ex);
			}
		}
	}
	/// <summary>
	/// True from the moment negotiation assigns the channel, even before the handshake finishes,
	/// until the channel is hidden.
	/// </summary>
	public bool IsSecure => _tlsChannel.IsSome;
	public TlsConnectionEnd Entity => Parameters.Entity;
	public TlsCompressionMethod CompressionMethod => TlsCompressionMethod.None;
	public TlsParameters Parameters {
		get => _parameters;
		set {
            // negotiateCommonAsync makes the parameters read-only, so after negotiation starts any
            // assignment throws here.
            if (_parameters is not null && _parameters.ReadOnly)
            {
                throw new InvalidOperationException(
                    "Cannot change parameters that are being used for a socket at the moment.");
            }

            // Null is replaced by default parameters, so the getter never returns null.
            value ??= new TlsParameters();

            _parameters = value.ReadOnly ? value.Clone() : value;
        }
	}
	public ILogWriter LogWriter { get; set; }

	public ISocketFactory Factory => throw new NotSupportedException(NOT_SUPPORTED_BY_THIS_SOCKET_TYPE_ERROR);

	/// <summary>
	/// Counts bytes that can be read now, from the secured channel's buffer while it is attached
	/// and from the lower-layer channel otherwise.
	/// </summary>
	public int Available {
		get {
			try {
				return getAvailableDataCount();
			} catch (Tls13Exception ex) {
				throw TlsException.Wrap(ex);
			}
		}
	}

	public string? SessionID => null;

	/// <summary>
	/// Shorthand for a read poll; the timeout is in microseconds, as in Poll(int,
	/// SocketSelectMode).
	/// </summary>
	public bool Poll(int timeout) {
		return this.Poll(timeout, SocketSelectMode.SelectRead);
	}
	#endregion Public members (sync)
	#region Public members (async)
	public async Task NegotiateAsync() {
		await negotiateCommonAsync().ConfigureAwait(false);
	}
	public Task<Tls13Result<TlsVersion>> NegotiateInternalAsync() {
		return negotiateCommonAsync();
	}
	public Task SendSessionTicketAsync() {
		// Session tickets can only be sent over an established secured channel.
		if (_tlsChannel.IsNone) {
			throw new InvalidOperationException("Cannot send session ticket because the connection has not been secured. Call NegotiateAsync method first.");
		}
		try {
			return _tlsChannel.UnsafeGetValue().SendNewSessionTicketAsync();
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		} catch (ObjectDisposedException) {
			throw new OperationCanceledException();
		}
	}

	/// <summary>
	/// Not wrapped in the exception mapping of SendAsync; the shared receive path maps exceptions
	/// itself.
	/// </summary>
	public Task<int> ReceiveAsync(ArraySegment<byte> buffer) {
		return receiveCommonAsync(buffer.Array!, buffer.Offset, buffer.Count);
	}
	public async Task<int> SendAsync(ArraySegment<byte> buffer) {
		try {
			var sent = await sendCommonAsync(buffer.Array!, buffer.Offset, buffer.Count).ConfigureAwait(false);
			return sent;
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		} catch (ObjectDisposedException) {
			throw new OperationCanceledException();
		}
	}

	public async Task ShutdownAsync() {
		try {
			// The async shutdown only closes the sending direction.
			await shutdownCommonAsync(SocketShutdown.Send).ConfigureAwait(false);
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		}
	}
	#endregion Public members (async)
	#region Protected implementation members
	private async Task<Tls13Result<TlsVersion>> negotiateCommonAsync() {
		// The switch guards against negotiating twice; Unprotect turns it off again.
		if (!_negotiateStartSwitch.On()) {
			throw new InvalidOperationException("Socket is already secured.");
		}

		// make parameters readonly
		_parameters = _parameters.CloneReadOnly();

		// check for valid key and certificate
		_parameters.CheckDefaultServerCertificate();

		// Must run before the channel is assigned, because it creates the _tlsConnectionInfo that
		// the connection id is written into below.
		var handshakeSettings = createHandshakeSettings();

		// create secured channel - carries on with negotiation

		var channelSettings = new Tls13ChannelSettings(
			entityRole: Parameters.Entity == TlsConnectionEnd.Client ? EndPointRole.Client : EndPointRole.Server,
			timeoutInfo: _timeouts,
			protocolVersions: TlsParametersExtensions.GetProtocolVersions(_parameters),
			connectionScopedServices: handshakeSettings.ConnectionScopedServices
		);
		var securedChannel = new Tls13Channel(
			lowerLayerChannel: _lowerLayerChannel,
			entryNodesFactory: _entryNodesFactory,
			log: _log,
			channelSettings: channelSettings
		);

		// The channel is attached before the handshake, so Available, Poll and IsSecure already
		// use it while the handshake runs.
		_dataAvailableProvider.PrimaryProvider = securedChannel;
		_tlsChannel = _tlsChannelPermanentRef = securedChannel;
		_tlsConnectionInfo.UnsafeGetValue().Tls13ConnectionId = securedChannel.Id;

		// finish handshake
		var negotiateResult = await securedChannel.StartHandshakeAsync(handshakeSettings).ConfigureAwait(false);
		// Logs the cipher only when the handshake produced a version; the result is returned in
		// either case so the caller can inspect it.
		if (negotiateResult.HasValue)
		{
			_log.WriteFormat(
				logLevel: LogLevel.Info,
				prefix: "TLS",
				format: "Connection secured using cipher: {0}.",
				Cipher
			);
		}

		return negotiateResult;
	}

	private Task<int> receiveCommonAsync(byte[] buffer, int offset, int size) {
		var receiveBuffer = buffer.Slice(offset, size);
		// After Shutdown with Receive or Both, receiving is an error rather than end of stream.
		if (_shutdownWithReceiveCalled.IsOn) {
			throw new TlsException("Could not receive data. (Receive) channel is invalid/disposed.");
		}
		// Once the end has been seen, the call completes with 0 and skips the source.
		return _receiveEnd.IsOn ? TaskTools.CompletedTaskIntZero : receiveFromSource(buffer: buffer, offset: offset, size: size, receiveBuffer: receiveBuffer);
	}
	private async Task<int> receiveFromSource(byte[] buffer, int offset, int size, ArrayView<byte> receiveBuffer) {
		try {
			// A read request started by Poll must finish first, bounded by the receive timeout,
			// before a new receive is issued; it is then cleared so Poll starts a fresh one.
			if (_lastPollTask != null) {
				if (_lastPollTask.IsCompleted) {
					await _lastPollTask.ConfigureAwait(false);
				} else {
					await _lastPollTask.WaitAsync(_timeouts.ReceiveTimeout).ConfigureAwait(false);
				}
				_lastPollTask = null;
			}

			// Reads through TLS while the channel is attached and straight from the socket
			// otherwise, for example after Unprotect.
			var receivedCount = await (
				_tlsChannel.IsSome
					? _tlsChannel.UnsafeGetValue().ReceiveAsync(receiveBuffer)
					: this._socket.Receive(buffer, offset, size, SocketFlags.None).AsTask()
			).ConfigureAwait(false);

			// Rebex2 expects that returned zero means _receiveEnd.IsOn == true.
			if (receivedCount == 0) {
				_receiveEnd.On();
			}

			return receivedCount;
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		} catch (ObjectDisposedException) {
			throw new OperationCanceledException();
		}
	}
	private Task<int> sendCommonAsync(byte[] buffer, int offset, int size) {
		var sendBuffer = buffer.Slice(offset, size);
		// Without a channel, the lower-layer send is bounded by Timeout in milliseconds.
		return _tlsChannel.IsSome
			? _tlsChannel.UnsafeGetValue().SendAsync(sendBuffer)
			: _lowerLayerChannel.SendAsync(sendBuffer).WaitAsync(TimeSpan.FromMilliseconds(this.Timeout));
	}
	private async Task shutdownCommonAsync(SocketShutdown how) {
		try {
			// A receive-only shutdown sends nothing; it only makes later Receive calls throw.
			if (how == SocketShutdown.Receive) {
				_shutdownWithReceiveCalled.On();
				return;
			}

			// With a secured channel the TLS channel shutdown is used instead of a socket
			// shutdown, for both Send and Both.
			if (_tlsChannel.IsSome) {
				await _tlsChannel.UnsafeGetValue().ShutdownAsync().ConfigureAwait(false);
				return;
			}
			FuncUtils.WithExceptionGuard(() => _socket.Shutdown(how));
		} finally {
			// Runs even when the shutdown throws, so after Both, receiving is always refused.
			if (how == SocketShutdown.Both) {
				_shutdownWithReceiveCalled.On();
			}
		}
	}
	/// <summary>
	/// Async counterpart of Close, with the same order: hide the channel, dispose it or close the
	/// socket, then close an owned legacy socket.
	/// </summary>
	public async Task DisposeAsync() {
		try {
			hideSecureChannel();
			if (_tlsChannelPermanentRef.IsSome) {
				await _tlsChannelPermanentRef.UnsafeGetValue().DisposeAsync().ConfigureAwait(false);
			} else {
				_socket.Close();
			}

			if (_ownOldTlsSocket) {
				await this._oldTlsSocket.CloseAsync().ConfigureAwait(false);
			}
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		}
	}
	#endregion Protected implementation members
	#region ChannelBindingProvider members
	public ChannelBinding GetChannelBinding(ChannelBindingSpecification bindingSpecification) {
		if (bindingSpecification == null) {
			throw new ArgumentNullException(nameof(bindingSpecification));
		}

		var bindingType = bindingSpecification.Type;
		// Before negotiation every binding type yields an empty binding, not an exception.
		if (!IsSecure) {
			return ChannelBinding.CreateEmptyBinding(bindingSpecification);
		}

		if (bindingType == ChannelBindingType.TlsServerEndPoint) {
			// The server end-point binding comes from the leaf server certificate; without one the
			// binding is empty.
			var serverCertificate = this.ServerCertificate;
			if (serverCertificate == null || serverCertificate.LeafCertificate == null)
				return ChannelBinding.CreateEmptyBinding(bindingSpecification);

			return serverCertificate.LeafCertificate.GetChannelBindingData(ChannelBindingSpecification.TlsServerEndPoint);
		}

		return ChannelBinding.CreateEmptyBinding(bindingSpecification);
	}

	public bool HasChannelBinding(ChannelBindingSpecification bindingSpecification) {
		if (bindingSpecification == null) {
			throw new ArgumentNullException(nameof(bindingSpecification));
		}

		// Matches GetChannelBinding, which returns real data only for TlsServerEndPoint on a
		// secured socket.
		return IsSecure && _supportedBindingTypes.Contains(bindingSpecification.Type);
	}

	public ChannelBinding GetChannelBinding(ChannelBindingType bindingType) {
		return GetChannelBinding(ChannelBindingSpecification.CreateFromType(bindingType));
	}

	public bool HasChannelBinding(ChannelBindingType bindingType) {
		return HasChannelBinding(ChannelBindingSpecification.CreateFromType(bindingType));
	}
	#endregion ChannelBindingProvider members
	#region Implementation details
	/// <summary>
	/// Polls for readability by keeping one TLS receive request in _lastPollTask and waiting for it
	/// within the remaining time. A negative microSeconds waits without limit, and 0 only checks a
	/// request that is already finished. For example, with 500000 µs and 200 ms gone, the next wait
	/// is 300 ms.
	/// </summary>
	private bool tlsChannelPoll(int microSeconds, ITlsReceiveChannel channel) {
		int startTime = Environment.TickCount;
		// Starting at startTime makes the first elapsed value zero; it is refreshed only after a
		// request finishes without giving data.
		int elapsedTime = startTime;
		while (true) {
			if (_lastPollTask == null) {
				// The request has no timeout of its own; the time limit comes only from the waits
				// below.
				_lastPollTask = channel.RequestReceiveAsync(ScheduledOperationTaskType.FinalResultTask, ChannelTimeoutInfo.Infinite.ReceiveTimeout);
			}

			if (!_lastPollTask.IsCompleted) {
				// TickCount differences are in milliseconds; multiplying by 1000 gives
				// microseconds to compare with the argument.
				long elapsedMicroSeconds = (elapsedTime - startTime) * 1000L;

				// If timeout is equal to zero, or we are over timeout then return false.
				if (microSeconds == 0 || ((microSeconds > 0) && (elapsedMicroSeconds > microSeconds)))
					return false;

				var timeout = microSeconds > 0 ?
							  TimeSpan.FromMilliseconds((microSeconds - elapsedMicroSeconds) * 0.001) :
							  TimeSpan.FromMilliseconds(ChannelTimeoutInfo.Infinite.ReceiveTimeoutInMs);

				// Wait for task that will receive first data or check connection.
				if (!_lastPollTask.WaitAndRethrowFirstException(timeout)) {
					// If not completed, we are over timeout.
					if (!_lastPollTask.IsCompleted)
						return false;
				}
			} else {
				// A finished request is waited on only so that its exception is rethrown.
				_lastPollTask.WaitAndRethrowFirstException();
			}

			// Reset the polling task. If it's not used in Receive call, we will attempt to complete it in the next Poll call.
			int receivedCount = _lastPollTask.Result;
			// Clearing the request means the next loop iteration, or the next Poll, issues a new
			// one.
			_lastPollTask = null;

			// Readable when the request returns the surrogate value or when bytes are already
			// buffered.
			if (receivedCount == SURROGATE_APP_DATA_RESULT || getAvailableDataCount() > 0) {
				// Shutdown alert is also app data. SURROGATE_APP_DATA_RESULT value (-255) indicates shutdown alert.
				return true;
			}

			if (receivedCount == 0) {
				// Setting ReceiveEnd makes subsequent Receive calls return zero.
				_receiveEnd.On();

				// At end of stream the channel is hidden, so later calls use the plain socket
				// path, and Poll reports readable so the caller reads the 0.
				hideSecureChannel();
				return true;
			}

			// When the request returned data that is not yet counted as available, the loop starts
			// another request with the time left.
			elapsedTime = Environment.TickCount;
		}
	}

	private void createServerNameFromEndpoint(EndPoint remoteEP) {
		var ipEndpoint = remoteEP as IPEndPoint;
		_serverName = ipEndpoint?.Address == null ? default : new ServerName(ipEndpoint.Address.ToString());
	}

	private HandshakeSettings createHandshakeSettings() {
		// A new info object per negotiation carries the legacy socket's instance id and is shared
		// with the handshake through ConnectionScopedServices.
		_tlsConnectionInfo = new TlsConnectionInfo {
			OldTlsSocketId = _oldTlsSocket.InstanceId
		};

		var cipherSuites = _parameters.GetAllowedCipherSuites();
		var namedGroups = _parameters.GetAllowedNamedGroups();
		var filteredSigAlgs = _parameters.GetAllowedSignatureAlgorithms().PrefilteredInternalTls13SignatureSchemes;

		// Without usable named groups no key share can be made. If public groups exist but none
		// survived filtering, the parameters removed them all; if none exist, the platform lacks
		// elliptic curve support.
		if (namedGroups.PreFilteredPublicNamedGroups.Count == 0) {
			var allUsableNamedGroups = namedGroups.PublicNamedGroups;
			if (allUsableNamedGroups.Count > 0) {
				// Some named groups are not to be used, but there are usable named groups.
				// This means that user filtered all available named groups, resulting in empty array.
				throw new TlsException(AlertLevel.Fatal, AlertDescription.HandshakeFailure, "All usable elliptic curves have been disabled.");
			} else {
				// No named groups have been used. This means that external curve provider needs to be added.
				throw new TlsException(AlertLevel.Fatal, AlertDescription.HandshakeFailure, "TLS 1.3 requires elliptic curve cryptography, which needs a plugin on this platform. See https://www.vendor.example/kb/elliptic-curve-plugins/ for more information.");
			}
		}

		// The handshake also needs at least one TLS 1.3 signature scheme left after filtering.
		if (filteredSigAlgs.IsEmpty) {
			// No signature algorithms available.
			throw new TlsException(AlertLevel.Fatal, AlertDescription.HandshakeFailure, "All usable signature algorithms have been disabled.");
		}

		var protocolVersions = _parameters.GetProtocolVersions();
		// PSK tickets are offered only when the session from the parameters carries one; otherwise
		// the list is empty.
		var pskSessionTickets = _parameters.Session?.HasPskSessionTicket == true ? _parameters.Session!.PskSessionTicket!.UnsafeGetValue() : OneItemOrArray.Empty<PskSessionTicket>();

		// Build new providers exposing legacy certificates to the handshake.
		var certificateServicePair = new LegacyCertificateServiceAdapter(_oldTlsSocket, _parameters);
		var clientHelloReceiver = new LegacyClientHelloReceiverServiceAdapter(_parameters);
		// A non-empty CommonName in the parameters takes precedence over the name recorded by
		// Connect.
		var handshakeSettings = new HandshakeSettings(
			cipherSuites: cipherSuites.CipherSuites,
			rawCipherSuites: cipherSuites.RawCipherSuites,
			enabledNamedGroupInfos: namedGroups.PreFilteredInternalNamedGroupInfos,
			enabledNamedGroups: namedGroups.PreFilteredNamedGroups,
			enabledSignatureAlgorithms: filteredSigAlgs
		) {
			ProtocolVersions = protocolVersions,
			ServerName = !String.IsNullOrEmpty(_parameters.CommonName) ? new ServerName(_parameters.CommonName!) : _serverName,
			LegacyTlsParameters = _parameters,
			GenerateKeyShares = true,
			PskSessionTickets = pskSessionTickets,
			PskKeyExchangeModes = _parameters.GetAllowedExchangeModes()
		};
		handshakeSettings.ConnectionScopedServices.CertificateService = certificateServicePair;
		handshakeSettings.ConnectionScopedServices.ServerCertificateService = certificateServicePair;
		handshakeSettings.ConnectionScopedServices.ClientHelloReceiverService = clientHelloReceiver;
		handshakeSettings.ConnectionScopedServices.TlsConnectionInfo = _tlsConnectionInfo;
		return handshakeSettings;
	}

	/// <summary>
	/// Only the active reference is cleared; _tlsChannelPermanentRef stays set for disposal, and
	/// the available-data provider falls back to the lower-layer channel.
	/// </summary>
	private void hideSecureChannel() {
		_tlsChannel = Optional<ITlsChannel>.None;
		if (_dataAvailableProvider != null)
			_dataAvailableProvider.PrimaryProvider = null;
	}


	/// <summary>
	/// Begin/EndConnect need ISocketExt; other socket types get NotSupportedException.
	/// </summary>
	private ISocketExt getSocketExt() {
		if (_socketExt == null) {
			throw new NotSupportedException(NOT_SUPPORTED_BY_THIS_SOCKET_TYPE_ERROR);
		}
		return _socketExt;
	}

	/// <summary>
	/// Blocks on the provider's async count.
	/// </summary>
	int getAvailableDataCount() {
		var available = _dataAvailableProvider.GetDataAvailableCount();
		available.WaitAndRethrowFirstException();
		return available.Result;
	}

	// ITlsSocket.GetConnectionState
	public SocketState GetConnectionState() {
		try {
			// Reported as connected while the socket is connected or unread data is still
			// buffered, so data that arrived before a close can still be read.
			return (NetworkUtilExt.GetConnectionState(_socket) == SocketState.Connected || this.hasAvailableData()) ? SocketState.Connected : SocketState.Closed;
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		}
	}

	// ITlsSocket.HasAvailableData
	private bool hasAvailableData() {
		return getAvailableDataCount() > 0;
	}

	public IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state) {
		createServerNameFromEndpoint(remoteEP);
		var socketExt = getSocketExt();
		return socketExt.BeginConnect(remoteEP, callback, state);
	}

	public IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state) {
		// Records the host name for the handshake, like Connect(string, int).
		_serverName = new ServerName(serverName);
		var socketExt = getSocketExt();
		return socketExt.BeginConnect(serverName, serverPort, callback, state);
	}

	public void EndConnect(IAsyncResult asyncResult) {
		// Called only for its check; it throws when the socket does not support extended connect.
		getSocketExt();
		_socketExt!.EndConnect(asyncResult);
	}

	public IAsyncResult BeginListen(ISocket controlSocket, AsyncCallback callback, object state) {
		throw new NotSupportedException("This method is no longer supported.");
	}
	public EndPoint EndListen(IAsyncResult asyncResult) {
		throw new NotSupportedException("This method is no longer supported.");
	}
	public IAsyncResult BeginAccept(AsyncCallback callback, object state) {
		throw new NotSupportedException("This method is no longer supported.");
	}
	public ISocket EndAccept(IAsyncResult asyncResult) {
		throw new NotSupportedException("This method is no longer supported.");
	}

	/// <summary>
	/// Uses the same routing as sendCommonAsync: TLS when a channel is attached, otherwise the
	/// lower-layer send bounded by Timeout.
	/// </summary>
	public IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state) {
		var sendBuffer = buffer.Slice(offset, size);
		try {
			var task = _tlsChannel.IsSome
				? _tlsChannel.UnsafeGetValue().SendAsync(sendBuffer)
				: _lowerLayerChannel.SendAsync(sendBuffer).WaitAsync(TimeSpan.FromMilliseconds(this.Timeout));
			return BeginEndAsyncHelper.AsyncBeginFromTask(callback, state, task);
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		}
	}

	public int EndSend(IAsyncResult asyncResult) {
		try {
			return BeginEndAsyncHelper.AsyncEndFromTask<int>(asyncResult);
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		}
	}

	/// <summary>
	/// Reads from the channel or the lower-layer channel directly, without consulting
	/// _lastPollTask, _receiveEnd or the receive-shutdown flag as Receive does.
	/// </summary>
	public IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state) {
		var receiveBuffer = buffer.Slice(offset, size);
		try {
			var task = _tlsChannel.IsSome
				? _tlsChannel.UnsafeGetValue().ReceiveAsync(receiveBuffer)
				: _lowerLayerChannel.ReceiveAsync(receiveBuffer).WaitAsync(TimeSpan.FromMilliseconds(this.Timeout));
			return BeginEndAsyncHelper.AsyncBeginFromTask(callback, state, task);
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		}
	}

	public int EndReceive(IAsyncResult asyncResult) {
		try {
			return BeginEndAsyncHelper.AsyncEndFromTask<int>(asyncResult);
		} catch (Tls13Exception ex) {
			throw TlsException.Wrap(ex);
		}
	}

	/// <summary>
	/// The operation runs as NegotiateAsync; EndNegotiate completes it through the same helper.
	/// </summary>
	public IAsyncResult BeginNegotiate(AsyncCallback callback, object state) {
		var task = NegotiateAsync();
		return BeginEndAsyncHelper.AsyncBeginFromTask(callback, state, task);
	}
	public void EndNegotiate(IAsyncResult asyncResult) {
		BeginEndAsyncHelper.AsyncEndFromTask(asyncResult);
	}
	#endregion Implementation details
}
