/*
 * Enumerates TLS handshake details. These are handshake message types and extension types with
 * their protocol codes, and named curves with their registry numbers. It also lists the states a
 * client or server passes through, plus internal kinds for secrets, records, key-update requests,
 * early-data outcome and client authentication mode.
 */
namespace Rebex.Net.Internal;

internal enum TlsHandshakeType : byte
{
	HelloRequest = 0,
	ClientHello = 1,
	ServerHello = 2,
	NewSessionTicket = 4,
	EndOfEarlyData = 5,
	EncryptedExtensions = 8,
	Certificate = 11,
	CertificateRequest = 13,
	CertificateVerify = 15,
	Finished = 20,
	KeyUpdate = 24,
	MessageHash = 254,
	/// <summary>
	/// Values 111–118 lie in the same byte range as real message codes, so any byte in that range
	/// also converts to one of these names.
	/// </summary>
	InternalEvent1 = 111,
	InternalEvent2 = 112,
	InternalEvent3 = 113,
	InternalEvent4 = 114,
	InternalEvent5 = 115,
	InternalEvent6 = 116,
	InternalEvent7 = 117,
	InternalEvent8 = 118,
}

/// <summary>
/// Values 1–10 trace the client path and 12–18 the server path, with Connected (11) between them.
/// Numeric order therefore does not show progress across roles, and a server reaches 12 only after
/// passing Initial.
/// </summary>
internal enum TlsHandshakeState
{
	Initial = 0,
	ClientHelloSent = 1,
	ServerHelloReceived = 2,
	EncryptedExtensionsReceived = 3,
	CertificateRequestReceived = 4,
	CertificateReceived = 5,
	CertificateVerifyReceived = 6,
	FinishedReceived = 7,
	ClientCertificateSent = 8,
	ClientCertificateVerifySent = 9,
	ClientFinishedSent = 10,
	Connected = 11,
	ClientHelloReceived = 12,
	ServerHelloSent = 13,
	EncryptedExtensionsSent = 14,
	CertificateSent = 15,
	CertificateVerifySent = 16,
	ServerFinishedSent = 17,
	ClientFinishedReceived = 18,
	Closed = 19,
}

internal enum TlsExtensionType : ushort
{
	ServerName = 0,
	MaxFragmentLength = 1,
	StatusRequest = 5,
	SupportedGroups = 10,
	SignatureAlgorithms = 13,
	UseSrtp = 14,
	Heartbeat = 15,
	ApplicationLayerProtocolNegotiation = 16,
	SignedCertificateTimestamp = 18,
	ClientCertificateType = 19,
	ServerCertificateType = 20,
	Padding = 21,
	PreSharedKey = 41,
	EarlyData = 42,
	SupportedVersions = 43,
	Cookie = 44,
	PskKeyExchangeModes = 45,
	CertificateAuthorities = 47,
	OidFilters = 48,
	PostHandshakeAuth = 49,
	SignatureAlgorithmsCert = 50,
	KeyShare = 51,
}

internal enum TlsNamedCurve
{
	Secp256r1 = 23,
	Secp384r1 = 24,
	Secp521r1 = 25,
	BrainpoolP256r1 = 26,
	BrainpoolP384r1 = 27,
	BrainpoolP512r1 = 28,
	X25519 = 29,
}

internal enum SecretKind
{
	Early = 0,
	Handshake = 1,
	Master = 2,
}

/// <summary>
/// These kinds are numbered 0–8, not with the TLS record content type codes 20–23.
/// </summary>
internal enum RecordKind : byte
{
	None = 0,
	ChangeCipherSpec = 1,
	Alert = 2,
	Handshake = 3,
	ApplicationData = 4,
	Heartbeat = 5,
	EarlyData = 6,
	KeyUpdate = 7,
	Closure = 8,
}

internal enum KeyUpdateRequest : byte
{
	NotRequested = 0,
	Requested = 1,
}

internal enum EarlyDataState : byte
{
	Rejected = 0,
	Accepted = 1,
}

internal enum ClientAuthMode : byte
{
	None = 0,
	Optional = 1,
	Required = 2,
}
