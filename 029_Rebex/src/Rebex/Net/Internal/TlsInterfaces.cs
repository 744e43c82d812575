/*
 * Declares the building blocks of the TLS 1.3 engine and, through their signatures, how they fit
 * together. Hello parameters hold groups, ciphers and key shares, and a key share provider creates
 * shares and computes shared secrets. A cipher suite provider supplies the KeyDerivation and
 * hashes that the key schedule's methods take. The record protection factory builds encryptors and
 * decryptors from a cipher suite and TrafficKeys. The parser and serializer convert between bytes
 * or RecordData and HandshakeMessage, and a transition validator checks state moves per message.
 */
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;
using ProtocolState = global::xaaom.ProtocolState;

namespace Rebex.Net.Internal;

internal interface ITlsHelloParameters
{
	ItemList<NamedGroup> SupportedGroups { get; set; }

	ItemList<TlsCipher> Ciphers { get; set; }

	ItemCollection<KeyShare> KeyShares { get; }

	KeyShare SelectedKeyShare { get; set; }

	bool IsResumed { get; }

	string ServerName { get; set; }

	ArrayView<byte> SessionId { get; set; }

	int MaxFragmentLength { get; set; }

	/// <summary>
	/// Unlike the plain int MaxFragmentLength, this limit is nullable, so an absent value stays
	/// distinct from every number.
	/// </summary>
	int? RecordSizeLimit { get; set; }

	bool HasKeyShare();

	bool IsHelloRetry();
}

internal interface IRecordProtectionFactory : ICryptoComponent, IDisposable
{
	RecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, TrafficKeys keys, RecordProtectionOptions options);

	RecordEncryptor CreateEncryptor(StandardCipherSuite cipherSuite, TrafficKeys keys);

	RecordDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, TrafficKeys keys, RecordProtectionOptions options);

	RecordDecryptor CreateDecryptor(StandardCipherSuite cipherSuite, TrafficKeys keys);
}

internal interface ICipherSuiteProvider : IDisposable
{
	KeyDerivation GetKeyDerivation(StandardCipherSuite cipherSuite);

	KeyDerivation GetKeyDerivation(HashingAlgorithmId hashAlgorithm);

	bool IsSupported(StandardCipherSuite cipherSuite);

	HashingAlgorithm CreateHash(HashingAlgorithmId hashAlgorithm);

	HashingAlgorithmId GetHashAlgorithm(StandardCipherSuite cipherSuite);
}

internal interface ITransitionValidator
{
	bool IsValid(TlsHandshakeState from, TlsHandshakeState to, TlsHandshakeType messageType);

	bool IsValid(ProtocolState from, ProtocolState to, TlsHandshakeType messageType);

	bool IsValid(ProtocolState from, ProtocolState to, HandshakeMessage message);
}

/// <summary>
/// Closed and HandshakeCompleted are tasks, so callers await them rather than poll state.
/// </summary>
internal interface ITlsConnection : IRecordLayer, IHandshakeLayer, IAlertSource, IDisposable, IAsyncDisposable, IKeyUpdateSource, ISessionTicketSource
{
	int ConnectionId { get; }

	IRecordLayer InnerLayer { get; }

	Task Closed { get; }

	Task<TlsHandshakeState> HandshakeCompleted { get; }

	Task<NegotiationResult<TlsVersion>> NegotiateAsync(HandshakeOptions options);

	Task RenegotiateAsync();
}

internal interface IRecordReader : IDisposable
{
	void Release(RecordData record);

	RecordData Read(ArrayView<byte> data);
}

/// <summary>
/// Every Parse overload wraps its outcome in a ParseResult, while ReadMessage returns a
/// HandshakeMessage directly. The generic forms accept only HandshakeMessage subtypes.
/// </summary>
internal interface IMessageParser
{
	ParseResult<TMessage> Parse<TMessage>(ArrayView<byte> data) where TMessage : HandshakeMessage;

	ParseResult<HandshakeMessage> Parse(ArrayView<byte> data);

	ParseResult<HandshakeMessage> Parse(ArrayView<byte> data, ParseContext context);

	ParseResult<HandshakeMessage> Parse(RecordData record, ParseContext context);

	ParseResult<TMessage> Parse<TMessage>(RecordData record, ParseContext context) where TMessage : HandshakeMessage;

	ParseResult<HandshakeMessage> ParseFragment(ArrayView<byte> data);

	ParseResult<HandshakeMessage> Parse(RecordData record);

	HandshakeMessage ReadMessage(RecordData record, ParseContext context);
}

/// <summary>
/// TLS 1.3 derives secrets in the order early, then handshake, then master, with traffic,
/// resumption, exporter, finished and binder secrets branching off. Each method here takes a
/// TlsSecret and returns a new one.
/// </summary>
internal interface IKeySchedule : IDisposable
{
	TlsSecret CreateSecret(SecretKind kind, SecretInput input, KeyDerivation derivation, TranscriptContext? transcript = null);

	TlsSecret DeriveHandshakeSecret(TlsSecret secret, KeyDerivation derivation);

	TlsSecret DeriveMasterSecret(TlsSecret secret, KeyDerivation derivation);

	TlsSecret DeriveClientTrafficSecret(TlsSecret secret, KeyDerivation derivation, ItemList<PreSharedKey> preSharedKeys, PskIdentity? identity, StandardCipherSuite cipherSuite);

	TlsSecret DeriveServerTrafficSecret(TlsSecret secret, KeyDerivation derivation, ItemList<PreSharedKey> preSharedKeys, PskIdentity? identity, StandardCipherSuite cipherSuite);

	TlsSecret MixSecrets(TlsSecret first, TlsSecret second);

	TlsSecret DeriveResumptionSecret(TlsSecret secret);

	TlsSecret DeriveExporterSecret(TlsSecret secret);

	TlsSecret UpdateTrafficSecret(TlsSecret secret);

	TlsSecret DeriveFinishedKey(TlsSecret secret);

	TlsSecret DeriveBinderKey(TlsSecret secret);
}

internal interface IMessageSerializer
{
	ArrayView<byte> Serialize(HandshakeMessage message);
}

internal interface IKeyShareProvider : IDisposable
{
	KeyShare CreateKeyShare(NamedGroupInfo group, TlsSecret secret, KeyShareOptions options);

	/// <summary>
	/// Takes every local key share together with a single peer key and the transcript, and returns
	/// a read-only list of shared secrets.
	/// </summary>
	ReadOnlyItems<SharedSecret> ComputeSharedSecrets(ReadOnlyItems<KeyShare> keyShares, ArrayView<byte> peerKey, TranscriptContext transcript);
}
