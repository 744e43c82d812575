/*
 * Declares the pluggable pieces of the TLS engine as interfaces: certificate handling, key
 * exchange (including encapsulation and hybrid variants), record protection and decoding,
 * handshake message parsing and encoding, session, ticket and pre-shared key storage, hashing, key
 * shares, signatures and the handshake state machine. A handshake protocol runs to a
 * HandshakeResult, the state machine takes one parsed message per call and answers with a
 * transition, and listeners receive handshake events. Many lookups and parses return Result or
 * Optional, so callers must check for success or presence before reading a value.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using HandshakeEvent = global::ollck.HandshakeEvent;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Works on chains in both directions. EncodeChain and DecodeChain convert to and from
	/// certificate entries, Sign and Verify pair a certificate with a signature scheme and a
	/// TlsContext, and FindChain, SelectChain and Validate choose and judge chains.
	/// </summary>
	internal interface ICertificateProvider : IDisposable
	{
		Slice<CertificateEntry> EncodeChain(CertificateChain chain, CertificateEncoding encoding);
		Slice<CertificateEntry> EncodeChain(CertificateChain chain);
		SignatureResult Sign(Certificate certificate, IEnumerable<TlsSignatureScheme> schemes, Slice<byte> data, TlsContext context);
		Optional<CertificateChain> DecodeChain(Slice<CertificateEntry> entries);
		bool Verify(Certificate certificate, Slice<byte> data, TlsSignatureScheme scheme, Slice<byte> signature, TlsContext context);
		Optional<CertificateChain> FindChain(Slice<DistinguishedName> issuers);
		/// <summary>
		/// Takes the signature schemes and, separately, the certificateSchemes that the chain must
		/// satisfy. The Optional result lets it report that no chain was chosen.
		/// </summary>
		Optional<CertificateChain> SelectChain(Slice<CertificateChain> chains, Slice<TlsSignatureScheme> schemes, Slice<TlsSignatureScheme> certificateSchemes);
		Rebex.Net.TlsCertificateAcceptance Validate(CertificateChain chain, CertificateValidationContext context);
		bool IsSupported(TlsSignatureScheme scheme);
		bool IsSupported(CertificateChain chain, TlsSignatureScheme scheme);
	}

	internal interface IServerCertificateProvider : ICertificateProvider, IDisposable
	{
		/// <summary>
		/// Returns distinguished names in the same Slice&lt;DistinguishedName&gt; shape that
		/// FindChain accepts.
		/// </summary>
		Slice<DistinguishedName> GetAcceptableIssuers(CertificateValidationContext context);
	}

	/// <summary>
	/// Exposes the local PublicKey and the PeerPublicKey alongside DeriveSharedSecret, so one
	/// instance describes a single exchange in a single Group.
	/// </summary>
	internal interface IKeyExchange : IDisposable
	{
		KeyExchangeGroup Group { get; }
		SharedSecret DeriveSharedSecret();
		Slice<byte> PublicKey { get; }
		Slice<byte> PeerPublicKey { get; }
	}

	internal interface IKeyEncapsulation : IKeyExchange, IDisposable
	{
		void Initialize(EncapsulationParameters parameters);
		/// <summary>
		/// Takes caller-provided slices for input, seed, ciphertext, secret and scratch space, and
		/// returns an int.
		/// </summary>
		int Encapsulate(Slice<byte> input, Slice<byte> seed, Slice<byte> ciphertext, Slice<byte> secret, Slice<byte> scratch);
	}

	/// <summary>
	/// A hybrid exchange is also an encapsulation and a key exchange, so it can be passed wherever
	/// either is expected. Configure supplies its HybridParameters.
	/// </summary>
	internal interface IHybridKeyExchange : IKeyEncapsulation, IKeyExchange, IDisposable
	{
		void Configure(HybridParameters parameters);
	}

	internal interface IRecordCipherFactory : ICryptoComponent, IDisposable
	{
		/// <summary>
		/// Protectors and unprotectors are each created for one cipher suite and one traffic
		/// secret. Each direction has an overload with RecordLayerOptions and one without.
		/// </summary>
		RecordProtector CreateProtector(StandardCipherSuite suite, TrafficSecret secret, RecordLayerOptions options);
		RecordProtector CreateProtector(StandardCipherSuite suite, TrafficSecret secret);
		RecordUnprotector CreateUnprotector(StandardCipherSuite suite, TrafficSecret secret, RecordLayerOptions options);
		RecordUnprotector CreateUnprotector(StandardCipherSuite suite, TrafficSecret secret);
	}

	internal interface IHandshakeListener
	{
		void OnEvent(HandshakeEvent handshakeEvent);
	}

	/// <summary>
	/// NegotiateVersionAsync returns a Result, so a failed version negotiation comes back as a
	/// value. ApplyAsync likewise takes a Result of negotiated parameters together with the
	/// operation tracker.
	/// </summary>
	internal interface IHandshakeProtocol : IAsyncDisposable, IDisposable
	{
		Task Completion { get; }
		Task<HandshakeResult> RunAsync();
		Task<Result<Rebex.Net.TlsVersion>> NegotiateVersionAsync(HandshakeOptions options);
		Task ApplyAsync(Result<NegotiatedParameters> parameters, IOperationTracker tracker);
		Task CloseAsync();
	}

	/// <summary>
	/// Sessions are stored and looked up by their byte array session id. Find returns the session
	/// directly, not an Optional.
	/// </summary>
	internal interface ITlsSessionCache
	{
		void Add(byte[] sessionId, Rebex.Net.TlsSession session);
		Rebex.Net.TlsSession Find(byte[] sessionId);
	}

	internal interface ITicketStore : IDisposable
	{
		void Store(TicketEntry ticket);
		TicketEntry Find(Slice<byte> identity);
	}

	internal interface IHandshakeState
	{
		/// <summary>
		/// KeyShare and Cipher are Optional and MaxEarlyData is a nullable int, so an unset value
		/// stays distinct from zero or a default.
		/// </summary>
		Optional<KeyShareEntry> KeyShare { get; set; }
		Optional<Rebex.Net.TlsCipher> Cipher { get; set; }
		ItemList<PreSharedKey> OfferedKeys { get; }
		PreSharedKey SelectedKey { get; set; }
		bool IsResumed { get; }
		string ServerName { get; set; }
		Slice<byte> Cookie { get; set; }
		int SelectedKeyIndex { get; set; }
		int? MaxEarlyData { get; set; }
		bool IsEarlyDataAccepted();
		bool IsRetry();
	}

	internal interface IHandshakeMessageParser
	{
		/// <summary>
		/// The cipher suite and extension contexts are Optional, so the parser can be called before
		/// either is known. It returns a Result that can carry a failure.
		/// </summary>
		Result<HandshakeMessage> Parse(Slice<byte> data, Optional<CipherSuiteContext> cipher, Optional<ExtensionContext> extensions, ParserOptions options);
	}

	internal interface IPskStore : IResumptionStore, IDisposable
	{
		PreSharedKey Create(SessionTicket ticket, Secret secret);
		PreSharedKey Create(SessionTicket ticket, Secret secret, TicketOptions options);
		Optional<PreSharedKey> FindByIdentity(Slice<byte> identity);
		Optional<PreSharedKey> FindByTicket(Slice<byte> ticket);
	}

	/// <summary>
	/// Combines pre-shared key storage with the session-id cache. It also exposes the keys as a
	/// ConcurrentDictionary keyed by Guid, which allows concurrent reads and writes.
	/// </summary>
	internal interface IPskCache : IPskStore, IResumptionStore, IDisposable, ITlsSessionCache
	{
		ConcurrentDictionary<Guid, PreSharedKey> Keys { get; }
	}

	internal interface IHandshakeMessageEncoder
	{
		Slice<byte> Encode(OutgoingMessage message);
	}

	/// <summary>
	/// Maps a cipher suite either to its hash algorithm id or straight to a key derivation
	/// function. IsSupported lets callers check a suite before asking for either.
	/// </summary>
	internal interface IHashProvider : IDisposable
	{
		KeyDerivationFunction GetKeyDerivation(StandardCipherSuite suite);
		KeyDerivationFunction GetKeyDerivation(HashingAlgorithmId hashAlgorithm);
		bool IsSupported(StandardCipherSuite suite);
		HashingAlgorithm CreateHash(HashingAlgorithmId hashAlgorithm);
		HashingAlgorithmId GetHashAlgorithm(StandardCipherSuite suite);
	}

	internal interface IKeyShareProvider : IDisposable
	{
		KeyShare CreateKeyShare(TlsContext context, TlsNamedGroup group, Optional<AsymmetricKeyAlgorithm> key);
		KeyShare CreateKeyShare(TlsContext context, KeyShareRequest request);
		bool IsSupported(TlsNamedGroup group);
	}

	/// <summary>
	/// ISigner signs with only a key and a hash algorithm and returns a Signature.
	/// ISignatureAlgorithm also takes a SignatureContext, returns raw bytes, and handles
	/// verification as well.
	/// </summary>
	internal interface ISigner : IDisposable
	{
		Signature Sign(SigningKey key, Slice<byte> data, HashingAlgorithmId hashAlgorithm);
	}

	internal interface ISignatureAlgorithm : IDisposable
	{
		bool Verify(SigningKey key, SignatureContext context, Slice<byte> signature, HashingAlgorithmId hashAlgorithm);
		Slice<byte> Sign(SigningKey key, SignatureContext context, HashingAlgorithmId hashAlgorithm);
	}

	internal interface IRecordDecoder
	{
		Result<RecordContent> Decode(Slice<byte> data, TlsContentType contentType, Optional<RecordUnprotector> unprotector, DecodingOptions options);
		/// <summary>
		/// The second overload takes an already parsed RecordHeader. Because the unprotector is
		/// Optional, decoding is also possible without one.
		/// </summary>
		Result<RecordContent> Decode(Slice<byte> data, TlsContentType contentType, RecordHeader header, Optional<RecordUnprotector> unprotector, DecodingOptions options);
	}

	/// <summary>
	/// Declares one handler per handshake message type. Each returns a Result of
	/// HandshakeTransition, so a message that does not fit can come back as a failed result.
	/// Previous and History link earlier machines, alongside a long Generation.
	/// </summary>
	internal interface IHandshakeStateMachine : IDisposable
	{
		TlsContext Context { get; }
		HandshakeResult Outcome { get; }
		long Generation { get; }
		IEnumerable<IHandshakeStateMachine> History { get; }
		Optional<IHandshakeStateMachine> Previous { get; }
		IEnumerable<OutgoingMessage> PendingMessages { get; }
		Optional<Secret> ResumptionSecret { get; }
		Result<HandshakeTransition> HandleClientHello(ClientHelloMessage message);
		Result<HandshakeTransition> HandleServerHello(ServerHelloMessage message);
		Result<HandshakeTransition> HandleHelloRetryRequest(HelloRetryRequestMessage message);
		Result<HandshakeTransition> HandleEncryptedExtensions(EncryptedExtensionsMessage message);
		Result<HandshakeTransition> HandleCertificate(CertificateMessage message);
		Result<HandshakeTransition> HandleCertificateRequest(CertificateRequestMessage message);
		Result<HandshakeTransition> HandleCertificateVerify(CertificateVerifyMessage message);
		Result<HandshakeTransition> HandleFinished(FinishedMessage message);
		Result<HandshakeTransition> HandleNewSessionTicket(NewSessionTicketMessage message);
		Result<HandshakeTransition> HandleEndOfEarlyData(EndOfEarlyDataMessage message);
		Result<HandshakeTransition> HandleKeyUpdate(KeyUpdateMessage message);
		Result<HandshakeTransition> HandleAlert(AlertMessage message);
		Result<HandshakeTransition> HandleChangeCipherSpec(ChangeCipherSpecMessage message);
		Result<HandshakeTransition> HandleApplicationData(ApplicationDataMessage message);
		Result<HandshakeTransition> HandleCompressedCertificate(CompressedCertificateMessage message);
		Result<HandshakeTransition> HandleServerKeyExchange(ServerKeyExchangeMessage message);
		Result<HandshakeTransition> HandleClientKeyExchange(ClientKeyExchangeMessage message);
		/// <summary>
		/// Client and server secrets are requested per KeyScheduleType and return Optional, so
		/// callers must handle an absent secret.
		/// </summary>
		Optional<Secret> GetClientSecret(KeyScheduleType scheduleType);
		Optional<Secret> GetServerSecret(KeyScheduleType scheduleType);
		void Complete();
	}
}
