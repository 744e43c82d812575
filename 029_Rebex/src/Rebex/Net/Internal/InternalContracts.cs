/*
 * Declares the contracts the networking internals are written against: SSH algorithm choice,
 * server-side authentication and port forwarding; TLS 1.2 and 1.3 record protection, handshake
 * state, key schedule, transcript hashing, certificates and session caching; and the socket,
 * data-channel and transport layers beneath them. Apart from two constants and two delegates, each
 * member only fixes a signature, so implementations decide the behaviour. Many contracts return
 * Optional or Result, or use Try methods with out parameters, so absence and failure show up in
 * the return types. The using aliases anchor a few types at the global root so they resolve there
 * rather than relative to Rebex.Net.Internal.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Tls13;
using Rebex.Security.Authentication;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using HandshakeState = global::Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.HandshakeState;
using AuthenticationResult = global::Rebex.Net.Protocols.Ssh.AuthenticationResult;
using HandshakeEvent = global::ollck.HandshakeEvent;
using HandshakeProgress = global::snsrg.HandshakeProgress;
using SessionOptions = global::tvxml.SessionOptions;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Host side of SSH port forwarding: binding and listening on sockets, opening local streams by
	/// socket path, a permission check per host and port, and outbound connects.
	/// </summary>
	internal interface IPortForwardingProvider
	{
		object GetState();

		/// <summary>
		/// errorMessage is an out parameter, so every implementation must assign it on every return
		/// path, including success.
		/// </summary>
		IForwardedConnection OpenStreamLocal(string socketPath, string originator, out string errorMessage);

		bool IsForwardingAllowed(string host, int port);

		/// <summary>
		/// Try-style: the bound port comes back through port, and the bool reports whether binding
		/// succeeded.
		/// </summary>
		bool TryBind(System.Net.Sockets.Socket socket, out int port);

		void Listen(System.Net.EndPoint endPoint, int backlog);

		IForwardingListener CreateListener(System.Net.Sockets.Socket socket, int port);

		/// <summary>
		/// The Pair carries the SSH open result next to the connection, so one await yields both
		/// the outcome code and the connection.
		/// </summary>
		Task<Pair<SSH_OPEN_RESULT, IForwardedConnection>> ConnectAsync(string host, int port);
	}

	/// <summary>
	/// CreateKeyShare builds this side's entry for a named group, and TryProcessKeyShare reports
	/// acceptance of the peer's share bytes as a bool.
	/// </summary>
	internal interface IKeyShareProvider : IDisposable
	{
		KeyShareEntry CreateKeyShare(HandshakeContext context, NamedGroupId group);

		bool TryProcessKeyShare(HandshakeContext context, NamedGroupId group, ReadOnlyBlock<byte> keyShareData);
	}

	/// <summary>
	/// Checks handshake progress at three levels: message to message and state to state, both
	/// depending on the handshake type, and a state change caused by an event.
	/// </summary>
	internal interface IHandshakeTransitionValidator
	{
		bool IsValidMessageTransition(HandshakeMessage previous, HandshakeMessage next, TlsHandshakeType type);

		bool IsValidStateTransition(HandshakeState from, HandshakeState to, TlsHandshakeType type);

		bool IsValidEventTransition(HandshakeState from, HandshakeState to, HandshakeEvent handshakeEvent);
	}

	/// <summary>
	/// Update feeds bytes in, while CurrentHash, AlgorithmId and State expose the result and
	/// progress. Clone returns a new ITranscriptHash, and the interface is disposable, so each
	/// clone needs its own disposal.
	/// </summary>
	internal interface ITranscriptHash : IDisposable
	{
		HashValue CurrentHash { get; }

		HashingAlgorithmId AlgorithmId { get; }

		TranscriptHashState State { get; }

		void Update(ReadOnlyBlock<byte> data);

		HashValue EmptyHash { get; }

		ITranscriptHash Clone();
	}

	/// <summary>
	/// Answers SSH negotiation questions: which algorithm names are available (some lists narrowed
	/// by a filter string), which Diffie-Hellman sizes exist, and factories for ciphers, MACs,
	/// hashes and key agreements. GetKeyLength returns int?, so an algorithm can have no length.
	/// </summary>
	internal interface ISshAlgorithmProvider
	{
		bool IsFipsOnly { get; }

		string[] GetSignatureAlgorithms(string keyAlgorithm);

		HashingAlgorithm CreateHashAlgorithm(string algorithm);

		/// <summary>
		/// Try pattern: parameters is meaningful only when the call returns true.
		/// </summary>
		bool TryGetDiffieHellmanParameters(int keySize, out DiffieHellmanParameters parameters);

		int[] GetDiffieHellmanKeySizes();

		string[] GetKeyExchangeAlgorithms();

		IKeyAgreement CreateKeyAgreement(string algorithm);

		string[] GetEncryptionAlgorithms(string filter);

		/// <summary>
		/// The encrypt flag picks between an encrypting and a decrypting instance of the same
		/// algorithm.
		/// </summary>
		ISshCipher CreateCipher(string algorithm, bool encrypt);

		string[] GetMacAlgorithms(string filter);

		ISshMac CreateMac(string algorithm);

		string[] GetCompressionAlgorithms();

		int? GetKeyLength(string algorithm);

		string[] GetHostKeyAlgorithms();
	}

	/// <summary>
	/// TLS 1.2 record protection built from a cipher suite and Tls12KeyMaterial. Each Create method
	/// also has an overload without RecordLayerOptions.
	/// </summary>
	internal interface ITls12RecordProtectionFactory : IRecordProtectionFactory, IDisposable
	{
		ITls12RecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, Tls12KeyMaterial keyMaterial, RecordLayerOptions options);

		ITls12RecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, Tls12KeyMaterial keyMaterial);

		IRecordDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, Tls12KeyMaterial keyMaterial, RecordLayerOptions options);

		IRecordDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, Tls12KeyMaterial keyMaterial);
	}

	internal delegate bool SessionErrorHandler(LogContext log, int sessionObjectId, Exception error);

	/// <summary>
	/// Create gives the starting state for a client or a server. Advance takes a state and a
	/// message and returns a state, so the caller must keep the returned value for the next call.
	/// </summary>
	internal interface IHandshakeStateFactory : IDisposable
	{
		HandshakeState CreateClientState(int sessionId, LogContext log);

		HandshakeState CreateServerState(int sessionId, LogContext log);

		HandshakeState CreateClientState(int sessionId, HandshakeSettings settings, LogContext log);

		HandshakeState CreateServerState(int sessionId, HandshakeSettings settings, LogContext log);

		HandshakeState Advance(HandshakeState state, HandshakeMessage message);

		HandshakeState Advance(HandshakeState state, HandshakeMessage message, HandshakeSettings settings);
	}

	/// <summary>
	/// Encrypt takes the nonce, additional data, input, output and tag as separate blocks and
	/// returns an int. SetSequenceSource attaches the object the encryptor reads sequence numbers
	/// from.
	/// </summary>
	internal interface IAeadRecordEncryptor : IRecordCipher, IDisposable
	{
		int Encrypt(ReadOnlyBlock<byte> nonce, ReadOnlyBlock<byte> additionalData, ReadOnlyBlock<byte> input, ReadOnlyBlock<byte> output, ReadOnlyBlock<byte> tag);

		void SetSequenceSource(ISequenceNumberSource sequenceSource);
	}

	internal interface IHandshakeObserver
	{
		void Notify(HandshakeProgress progress);
	}

	/// <summary>
	/// Take hands out a PooledBuffer&lt;byte&gt;. Length is a long, so the pending total may exceed
	/// the int range.
	/// </summary>
	internal interface IBufferSource
	{
		PooledBuffer<byte> Take();

		bool IsEmpty { get; }

		long Length { get; }

		bool IsCompleted { get; }
	}

	internal interface ISequenceNumberSource
	{
		ulong SequenceNumber { get; }
	}

	/// <summary>
	/// Every step takes a KeySchedule and returns one, so a caller threads results through the TLS
	/// 1.3 stages: initial, early, client and server handshake, master, application and resumption
	/// secrets, and traffic-secret updates. Nothing in the signatures enforces that order.
	/// </summary>
	internal interface IKeyScheduleFactory : IDisposable
	{
		KeySchedule CreateInitial(HandshakeContext context, PreSharedKeyInfo preSharedKey, ITranscriptHash transcriptHash, EarlyDataOptions earlyDataOptions = null);

		KeySchedule DeriveEarlyTrafficSecret(KeySchedule schedule, ITranscriptHash transcriptHash);

		KeySchedule DeriveEarlyExporterSecret(KeySchedule schedule, ITranscriptHash transcriptHash);

		/// <summary>
		/// keyShare is Optional and group is nullable, which allows calls without a key share or a
		/// group.
		/// </summary>
		KeySchedule DeriveClientHandshakeSecrets(KeySchedule schedule, ITranscriptHash transcriptHash, Optional<KeyShareEntry> keyShare, NamedGroupId? group, StandardCipherSuite cipherSuite);

		KeySchedule DeriveServerHandshakeSecrets(KeySchedule schedule, ITranscriptHash transcriptHash, Optional<KeyShareEntry> keyShare, NamedGroupId? group, StandardCipherSuite cipherSuite);

		KeySchedule Combine(KeySchedule first, KeySchedule second);

		KeySchedule DeriveMasterSecret(KeySchedule schedule);

		KeySchedule DeriveApplicationSecrets(KeySchedule schedule);

		KeySchedule DeriveResumptionSecret(KeySchedule schedule);

		KeySchedule UpdateClientTrafficSecret(KeySchedule schedule);

		KeySchedule UpdateServerTrafficSecret(KeySchedule schedule);
	}

	/// <summary>
	/// Maps cipher suites to hash algorithm ids and creates transcript hashes from either a suite
	/// or an id. IsSupported lets a caller test a suite before creating anything.
	/// </summary>
	internal interface ITranscriptHashFactory : IDisposable
	{
		ITranscriptHash CreateTranscriptHash(StandardCipherSuite cipherSuite);

		ITranscriptHash CreateTranscriptHash(HashingAlgorithmId algorithmId);

		bool IsSupported(StandardCipherSuite cipherSuite);

		HashingAlgorithm CreateHashAlgorithm(HashingAlgorithmId algorithmId);

		HashingAlgorithmId GetHashAlgorithmId(StandardCipherSuite cipherSuite);
	}

	/// <summary>
	/// Joins ticket, session and session-id storage. Tickets is a ConcurrentDictionary keyed by
	/// Guid, which permits concurrent reads and writes.
	/// </summary>
	internal interface ITlsSessionCache : ITicketStore, ISessionStore, IDisposable, ISessionIdCache
	{
		ConcurrentDictionary<Guid, SessionTicket> Tickets { get; }
	}

	/// <summary>
	/// Raw byte-array key agreement: GetPublicKey yields this side's public key, and
	/// DeriveSharedSecret combines it with the peer's public key.
	/// </summary>
	internal interface IKeyAgreement
	{
		byte[] GetPublicKey();

		byte[] DeriveSharedSecret(byte[] remotePublicKey);
	}

	internal interface ITlsChannel : IChannelInfo, IChannelControl, IDisposable, IAsyncDisposable
	{
		Task StartAsync();

		Task<int> ReceiveAsync(ArraySegment<byte> buffer);

		Task<int> SendAsync(ArraySegment<byte> buffer);

		Task ShutdownAsync();

		Task<Result<TlsVersion>> NegotiateAsync();

		Task RenegotiateAsync();
	}

	/// <summary>
	/// Adds a receive with a TimeSpan limit alongside the plain request-based ReceiveAsync.
	/// </summary>
	internal interface IReceiveChannel : IChannelLifetime, IAsyncShutdown, IDisposable, IAsyncDisposable
	{
		Task<int> ReceiveAsync(ReceiveRequest request);

		Task<int> ReceiveAsync(ReceiveRequest request, TimeSpan timeout);
	}

	internal interface ITls13RecordProtectionFactory : IRecordProtectionFactory, IDisposable
	{
		ITls13RecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, TrafficKeyMaterial keyMaterial, RecordLayerOptions options);

		ITls13RecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, TrafficKeyMaterial keyMaterial);

		IRecordDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, TrafficKeyMaterial keyMaterial, RecordLayerOptions options);

		IRecordDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, TrafficKeyMaterial keyMaterial);
	}

	/// <summary>
	/// The second overload takes an explicit RecordVersion. The decryptor is Optional, so records
	/// can also be read without one.
	/// </summary>
	internal interface IRecordReader
	{
		Result<RecordPayload> ReadRecord(ReadOnlyBlock<byte> data, TlsContentType contentType, Optional<IRecordDecryptor> decryptor, RecordReadContext context);

		Result<RecordPayload> ReadRecord(ReadOnlyBlock<byte> data, TlsContentType contentType, RecordVersion version, Optional<IRecordDecryptor> decryptor, RecordReadContext context);
	}

	internal interface IAsyncSignal
	{
		Task SignalAsync(object state);

		ValueTask ResetAsync();
	}

	/// <summary>
	/// Generic converter delegate. It has the same shape as Func&lt;TInput, TOutput&gt; but is a
	/// distinct type, so the two are not assignable to each other without wrapping.
	/// </summary>
	internal delegate TOutput Transform<TInput, TOutput>(TInput input);

	/// <summary>
	/// Adds a name, start time, byte counters and the forwarded connection to IDataChannel. The
	/// counters are long, so totals beyond about 2.1 billion bytes still fit.
	/// </summary>
	internal interface IForwardedChannelInfo : IDataChannel
	{
		string Name { get; }

		DateTime StartTime { get; }

		long BytesSent { get; }

		long BytesReceived { get; }

		IForwardedConnection Connection { get; }
	}

	/// <summary>
	/// Last and Find return Optional, so a missing extension is an empty value rather than null.
	/// </summary>
	internal interface ITlsExtensionCollection : IDisposable
	{
		IEnumerable<TlsExtension> Extensions { get; }

		Optional<TlsExtension> Last { get; }

		int Count { get; }

		Optional<TlsExtension> Find(TlsExtensionType type);

		int GetEncodedLength();

		bool Contains(TlsExtensionType type);

		void Add(TlsExtension extension);

		void Clear();
	}

	internal interface ISocketConfigurator
	{
		void Configure(System.Net.Sockets.Socket socket);

		ValueTask ConfigureAsync(System.Net.Sockets.Socket socket);

		void Log(LogLevel level, string message, Exception error);
	}

	/// <summary>
	/// Exposes two tasks, Completion and ReadCompletion, so callers can wait for the read side and
	/// for the whole connection separately.
	/// </summary>
	internal interface IForwardedConnection : IAsyncDisposable
	{
		string Host { get; }

		int Port { get; }

		void SetOrigin(string host, int port, int connectionId);

		int ConnectionId { get; }

		Type SocketType { get; }

		Task Completion { get; }

		Task ReadCompletion { get; }

		Task AttachAsync(IDataChannel channel, string description);

		Task StartAsync();

		ValueTask WriteAsync(ReadOnlyBlock<byte> data);

		Task ShutdownSendAsync();

		Task CloseAsync();
	}

	internal interface ISessionFactory : IAsyncDisposable
	{
		SessionHandle CreateSession(ITransportChannel transport, int sessionId, LogContext log, SessionOptions options);
	}

	internal interface IHttpRequestContext
	{
		int Timeout { get; set; }

		CancellationTokenSource Cancellation { get; }

		string UserAgent { get; set; }

		System.Net.DecompressionMethods AutomaticDecompression { get; set; }

		HttpSettings Settings { get; }

		void Abort();

		void SetKeepAlive(bool keepAlive);

		void ReportError(string message, Exception error);
	}

	/// <summary>
	/// Offers two send and receive styles: arrays with offset and count returning Task&lt;int&gt;,
	/// and ReadOnlyBlock returning ValueTask&lt;int&gt; with optional cancellation. CloseAsync
	/// takes a nullable exit code, so a close can carry none.
	/// </summary>
	internal interface IDataChannel
	{
		bool IsConnected { get; }

		int ChannelId { get; }

		Task<int> ReceiveAsync(byte[] buffer, int offset, int count);

		Task<int> SendAsync(int dataType, byte[] buffer, int offset, int count);

		ValueTask<int> SendAsync(int dataType, ReadOnlyBlock<byte> data);

		ValueTask<int> SendAsync(int dataType, ReadOnlyBlock<byte> data, CancellationToken cancellationToken);

		ValueTask<int> ReceiveAsync(ReadOnlyBlock<byte> buffer);

		ValueTask<int> ReceiveAsync(ReadOnlyBlock<byte> buffer, CancellationToken cancellationToken);

		Task SendEofAsync();

		Task CloseAsync(int? exitCode);

		Task WaitForCloseAsync();

		string Description { get; }
	}

	/// <summary>
	/// Tickets are looked up by identity bytes and returned as Optional. AddTicket has an overload
	/// taking TicketFlags, such as SingleUse.
	/// </summary>
	internal interface ITicketStore : ISessionStore, IDisposable
	{
		SessionTicket AddTicket(NewSessionTicketMessage message, KeySchedule keySchedule);

		SessionTicket AddTicket(NewSessionTicketMessage message, KeySchedule keySchedule, TicketFlags flags);

		Optional<SessionTicket> FindByIdentity(ReadOnlyBlock<byte> identity);

		Optional<SessionTicket> TakeByIdentity(ReadOnlyBlock<byte> identity);
	}

	/// <summary>
	/// derivedData is a nullable out, so an implementation may return the key without any extra
	/// derived bytes.
	/// </summary>
	internal interface IKeyDeriver : IDisposable
	{
		SecretKey DeriveKey(ReadOnlyBlock<byte> input, KeyDerivationParameters parameters, out ReadOnlyBlock<byte>? derivedData);
	}

	/// <summary>
	/// Server-side SSH authentication hooks: none, public key, password, token,
	/// keyboard-interactive and GSSAPI, plus the list of offered methods. Public keys have both an
	/// acceptability check and a signature check; the token is a native-sized integer.
	/// </summary>
	internal interface ISshServerSessionHandler
	{
		Task InitializeAsync();

		bool IsAnonymousAllowed();

		Task<bool> IsPublicKeyAcceptableAsync(SshPublicKey publicKey, string userName);

		IPortForwardingProvider GetForwardingProvider();

		Task<AuthenticationResult> AuthenticateWithPublicKeyAsync(SshPublicKey publicKey, byte[] signedData, byte[] signature, string userName);

		Task<AuthenticationResult> AuthenticateNoneAsync(string userName);

		Task<AuthenticationResult> AuthenticateWithTokenAsync(nint token);

		IKeyboardInteractiveHandler GetKeyboardInteractiveHandler();

		/// <summary>
		/// The chosen mechanism out of the offered list comes back through selectedMechanism.
		/// </summary>
		SspiAuthentication CreateGssapiAuthentication(IEnumerable<ObjectIdentifier> mechanisms, out ObjectIdentifier selectedMechanism);

		Task<bool> AuthenticateWithPasswordAsync(string userName, string password);

		IEnumerable<string> GetAuthenticationMethods();
	}

	internal interface ISessionIdCache
	{
		void Store(byte[] sessionId, TlsSession session);

		TlsSession Find(byte[] sessionId);
	}

	/// <summary>
	/// Compute produces verify data, and Verify checks received bytes. Both take the same secret,
	/// transcript hash and algorithm, so they agree only when those inputs match. IBinderCalculator
	/// has the same shape.
	/// </summary>
	internal interface IFinishedCalculator : IDisposable
	{
		bool Verify(SecretKey secret, HashValue transcriptHash, ReadOnlyBlock<byte> verifyData, HashingAlgorithmId algorithmId);

		ReadOnlyBlock<byte> Compute(SecretKey secret, HashValue transcriptHash, HashingAlgorithmId algorithmId);
	}

	internal interface INonceAeadRecordEncryptor : IAeadRecordEncryptor, IRecordCipher, IDisposable
	{
		void SetNonceGenerator(NonceGenerator nonceGenerator);
	}

	/// <summary>
	/// Adds Next() to the read-only SequenceNumber inherited from ISequenceNumberSource.
	/// </summary>
	internal interface ISequenceCounter : ISequenceNumberSource
	{
		ulong Next();
	}

	internal interface IBinderCalculator : IDisposable
	{
		bool Verify(SecretKey secret, HashValue transcriptHash, ReadOnlyBlock<byte> binder, HashingAlgorithmId algorithmId);

		ReadOnlyBlock<byte> Compute(SecretKey secret, HashValue transcriptHash, HashingAlgorithmId algorithmId);
	}

	internal interface ITls13RecordEncryptor : IRecordEncryptor, IRecordCipher, IDisposable
	{
		void UpdateKeys(TrafficKeyUpdate keyUpdate);
	}

	internal interface IServerCertificateHandler : ICertificateHandler, IDisposable
	{
		ReadOnlyBlock<DistinguishedName> GetAcceptableIssuers(CertificateContext context);
	}

	/// <summary>
	/// EncodeChain comes with and without a CertificateListFormat (Tls12, Tls13 or Compressed).
	/// Sign receives the acceptable schemes and answers with a SignatureResult. SelectChain,
	/// SelectClientChain and CanSign choose a chain that fits the given schemes or issuers.
	/// </summary>
	internal interface ICertificateHandler : IDisposable
	{
		ReadOnlyBlock<CertificateEntry> EncodeChain(CertificateChain chain, CertificateListFormat format);

		ReadOnlyBlock<CertificateEntry> EncodeChain(CertificateChain chain);

		SignatureResult Sign(Certificate certificate, IEnumerable<TlsSignatureScheme> schemes, ReadOnlyBlock<byte> data, HandshakeContext context);

		Optional<CertificateChain> DecodeChain(ReadOnlyBlock<CertificateEntry> entries);

		bool VerifySignature(Certificate certificate, ReadOnlyBlock<byte> data, TlsSignatureScheme scheme, ReadOnlyBlock<byte> signature, HandshakeContext context);

		Optional<CertificateChain> SelectClientChain(ReadOnlyBlock<DistinguishedName> acceptableIssuers);

		Optional<CertificateChain> SelectChain(ReadOnlyBlock<CertificateChain> chains, ReadOnlyBlock<TlsSignatureScheme> signatureSchemes, ReadOnlyBlock<TlsSignatureScheme> certificateSchemes);

		TlsCertificateAcceptance ValidateChain(CertificateChain chain, CertificateContext context);

		bool IsSchemeSupported(TlsSignatureScheme scheme);

		bool CanSign(CertificateChain chain, TlsSignatureScheme scheme);
	}

	/// <summary>
	/// Same overload layout as ITls13RecordProtectionFactory, but it yields message encryptors and
	/// decryptors.
	/// </summary>
	internal interface IMessageProtectionFactory : IRecordProtectionFactory, IDisposable
	{
		IMessageEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, TrafficKeyMaterial keyMaterial, RecordLayerOptions options);

		IMessageEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, TrafficKeyMaterial keyMaterial);

		IMessageDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, TrafficKeyMaterial keyMaterial, RecordLayerOptions options);

		IMessageDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, TrafficKeyMaterial keyMaterial);
	}

	internal delegate Task<bool> PasswordAuthenticationHandler(string username, string password);

	/// <summary>
	/// Completion exposes the CompletionSource itself, so holders can complete it and not just
	/// await it.
	/// </summary>
	internal interface IRunnableChannel : IChannelBase
	{
		ChannelStatus Status { get; }

		CompletionSource<int> Completion { get; }

		Task RunAsync();

		void Stop();

		ChannelStatistics GetStatistics();
	}

	internal interface ISocketHolder
	{
		Optional<ISocket> Socket { get; }

		Optional<System.Net.Sockets.Socket> NativeSocket { get; }
	}

	internal interface ICommandResult
	{
		Task<int> WaitForExitAsync();

		string Command { get; }
	}

	/// <summary>
	/// Send and Receive return PendingOperation&lt;int&gt; rather than Task, next to the lifetime
	/// and shutdown contracts this interface inherits.
	/// </summary>
	internal interface ISocketTransport : ITransportChannel, ISocketInfo, IAsyncShutdown, IDisposable, IAsyncDisposable, IChannelLifetime
	{
		PendingOperation<int> Receive(ArraySegment<byte> buffer);

		PendingOperation<int> Send(ArraySegment<byte> buffer);
	}

	/// <summary>
	/// The handler answers a string with a three-state result: true, false or null. A properties
	/// dictionary comes back through the out parameter.
	/// </summary>
	internal interface IPromptHandlerFactory
	{
		Func<string, Task<bool?>> CreatePromptHandler(out IDictionary<string, object> properties);
	}

	/// <summary>
	/// Being const, these can serve as default parameter values and switch case labels. Both are
	/// built from integer casts.
	/// </summary>
	internal static class ExtendedDataModes
	{
		public const SshChannelExtendedDataMode DefaultMode = (SshChannelExtendedDataMode)2;

		public const SshChannelExtendedDataMode UnsetMode = (SshChannelExtendedDataMode)42;
	}

	internal interface IRecordCounter
	{
		ulong Count { get; }
	}
}
