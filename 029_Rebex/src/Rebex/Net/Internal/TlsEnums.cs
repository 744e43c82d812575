/*
 * Defines the wire codes and local option enums for the TLS engine, with underlying types chosen
 * per enum. Alerts, content types and hash ids use byte. Named groups, TLS 1.3 extensions and
 * signature schemes use ushort. Local settings such as trace flags and handshake phases use int.
 * It also holds the ALPN protocol identifiers as string constants.
 */
using System;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// The codes leave gaps (for example 1 to 9), and casting such a byte still succeeds but yields
	/// an unnamed value.
	/// </summary>
	internal enum TlsAlertDescription : byte
	{
		CloseNotify = 0,
		UnexpectedMessage = 10,
		BadRecordMac = 20,
		DecryptionFailed = 21,
		RecordOverflow = 22,
		DecompressionFailure = 30,
		HandshakeFailure = 40,
		NoCertificate = 41,
		BadCertificate = 42,
		UnsupportedCertificate = 43,
		CertificateRevoked = 44,
		CertificateExpired = 45,
		CertificateUnknown = 46,
		IllegalParameter = 47,
		UnknownCa = 48,
		AccessDenied = 49,
		DecodeError = 50,
		DecryptError = 51,
		ExportRestriction = 60,
		ProtocolVersion = 70,
		InsufficientSecurity = 71,
		InternalError = 80,
		UserCanceled = 90,
		NoRenegotiation = 100,
		BadCertificateStatusResponse = 113,
	}

	/// <summary>
	/// TlsContentType and TlsRecordType share the values 20 to 23, but only TlsContentType names 0
	/// (Invalid), so a zero converts to a named member only here.
	/// </summary>
	internal enum TlsContentType : byte
	{
		Invalid = 0,
		ChangeCipherSpec = 20,
		Alert = 21,
		Handshake = 22,
		ApplicationData = 23,
	}

	internal enum TlsRecordType : byte
	{
		ChangeCipherSpec = 20,
		Alert = 21,
		Handshake = 22,
		ApplicationData = 23,
	}

	internal enum TlsNamedGroup : ushort
	{
		None = 0,
		Secp256r1 = 23,
		Secp384r1 = 24,
		Secp521r1 = 25,
		X25519 = 29,
		X448 = 30,
		BrainpoolP256r1Tls13 = 31,
		BrainpoolP384r1Tls13 = 32,
		BrainpoolP512r1Tls13 = 33,
		Ffdhe2048 = 256,
		Ffdhe3072 = 257,
		Ffdhe4096 = 258,
		Ffdhe6144 = 259,
		Ffdhe8192 = 260,
		X25519MlKem768 = 4588,
		Secp256r1MlKem768 = 4587,
		Secp384r1MlKem1024 = 4589,
	}

	internal enum TlsEcPointFormat : byte
	{
		Uncompressed = 0,
		CompressedPrime = 1,
		CompressedChar2 = 2,
		Unknown = 255,
	}

	internal enum PskKeyExchangeMode : byte
	{
		PskOnly = 0,
		PskWithDhe = 1,
	}

	internal enum KeyUpdateRequest : byte
	{
		UpdateNotRequested = 0,
		UpdateRequested = 1,
	}

	internal enum CertificateType : byte
	{
		X509 = 0,
		OpenPgp = 1,
		RawPublicKey = 2,
	}

	/// <summary>
	/// Only None is named, so any other byte read into this enum is an unnamed value.
	/// </summary>
	internal enum TlsRecordCompression : byte
	{
		None = 0,
	}

	internal enum HeartbeatMode : byte
	{
		PeerAllowedToSend = 1,
		PeerNotAllowedToSend = 2,
	}

	internal enum EcCurveType : byte
	{
		ExplicitPrime = 1,
		ExplicitChar2 = 2,
		NamedCurve = 3,
	}

	internal enum TlsHashAlgorithm : byte
	{
		None = 0,
		Md5 = 1,
		Sha1 = 2,
		Sha224 = 3,
		Sha256 = 4,
		Sha384 = 5,
		Sha512 = 6,
		Reserved = 7,
		Intrinsic = 8,
	}

	/// <summary>
	/// Unlike Tls13ExtensionType, this enum is int-based, although RenegotiationInfo = 65281 =
	/// 0xFF01 still fits in two bytes. A cast between the two enums keeps the number, so shared
	/// names such as ServerName, SupportedGroups and SupportedVersions map onto each other.
	/// </summary>
	internal enum TlsExtensionType : int
	{
		SupportedGroups = 10,
		EcPointFormats = 11,
		SignatureAlgorithms = 13,
		RenegotiationInfo = 65281,
		ApplicationLayerProtocolNegotiation = 16,
		ExtendedMasterSecret = 23,
		ServerName = 0,
		StatusRequest = 5,
		SupportedVersions = 43,
	}

	internal enum Tls13ExtensionType : ushort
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

	/// <summary>
	/// The values are two-byte codes. For the PKCS#1 and ECDSA schemes, the high byte equals the
	/// TlsHashAlgorithm value of the named hash: RsaPkcs1Sha256 = 1025 = 0x0401 gives 4 = Sha256,
	/// and EcdsaSecp384r1Sha384 = 1283 = 0x0503 gives 5 = Sha384. The Ed, RSA-PSS and Brainpool
	/// codes have high byte 8 and the ML-DSA codes have 9.
	/// </summary>
	internal enum TlsSignatureScheme : ushort
	{
		None = 0,
		RsaPkcs1Sha256 = 1025,
		RsaPkcs1Sha384 = 1281,
		RsaPkcs1Sha512 = 1537,
		EcdsaSecp256r1Sha256 = 1027,
		EcdsaSecp384r1Sha384 = 1283,
		EcdsaSecp521r1Sha512 = 1539,
		RsaPssRsaeSha256 = 2052,
		RsaPssRsaeSha384 = 2053,
		RsaPssRsaeSha512 = 2054,
		Ed25519 = 2055,
		Ed448 = 2056,
		RsaPssPssSha256 = 2057,
		RsaPssPssSha384 = 2058,
		RsaPssPssSha512 = 2059,
		MlDsa44 = 2308,
		MlDsa65 = 2309,
		MlDsa87 = 2310,
		RsaPkcs1Sha1 = 513,
		EcdsaSha1 = 515,
		EcdsaBrainpoolP256r1Sha256 = 2074,
		EcdsaBrainpoolP384r1Sha384 = 2075,
		EcdsaBrainpoolP512r1Sha512 = 2076,
	}

	/// <summary>
	/// Uses the same numbers as TlsSignatureScheme for the names both enums share. DsaSha1 = 514
	/// exists only here, and there are no RSA-PSS or Brainpool members, so casting
	/// TlsSignatureScheme.RsaPssRsaeSha256 (2052) gives an unnamed value.
	/// </summary>
	internal enum TlsLegacySignatureScheme : ushort
	{
		None = 0,
		RsaPkcs1Sha256 = 1025,
		RsaPkcs1Sha384 = 1281,
		RsaPkcs1Sha512 = 1537,
		EcdsaSecp256r1Sha256 = 1027,
		EcdsaSecp384r1Sha384 = 1283,
		EcdsaSecp521r1Sha512 = 1539,
		Ed25519 = 2055,
		Ed448 = 2056,
		MlDsa44 = 2308,
		MlDsa65 = 2309,
		MlDsa87 = 2310,
		RsaPkcs1Sha1 = 513,
		EcdsaSha1 = 515,
		DsaSha1 = 514,
	}

	internal enum CertificateEncoding : int
	{
		None = 0,
		X509 = 1,
		RawPublicKey = 2,
		Compressed = 3,
	}

	/// <summary>
	/// All = 31 is the OR of the five single bits (1 + 2 + 4 + 8 + 16), so adding a flag means
	/// raising All to keep it complete.
	/// </summary>
	[Flags]
	internal enum TraceFlags : int
	{
		None = 0,
		Handshake = 1,
		Records = 2,
		Alerts = 4,
		Keys = 8,
		Data = 16,
		All = 31,
	}

	internal enum HandshakePhase : int
	{
		Start = 0,
		HelloSent = 1,
		HelloReceived = 2,
		KeysExchanged = 3,
		Finished = 4,
		Closed = 5,
	}

	internal enum SessionResumption : int
	{
		None = 0,
		SessionId = 1,
		Ticket = 2,
		PreSharedKey = 3,
	}

	internal enum KeyPhase : int
	{
		Current = 0,
		Next = 1,
	}

	internal enum ConnectionEnd : int
	{
		None = 0,
		Client = 1,
		Server = 2,
	}

	/// <summary>
	/// Some identifiers differ only by a suffix, such as h2 and h2c, so matching them must compare
	/// whole strings rather than prefixes.
	/// </summary>
	internal static class AlpnProtocol
	{
		public const string Http09 = "http/0.9";
		public const string Http10 = "http/1.0";
		public const string Http11 = "http/1.1";
		public const string Spdy1 = "spdy/1";
		public const string Spdy2 = "spdy/2";
		public const string Spdy3 = "spdy/3";
		public const string StunTurn = "stun.turn";
		public const string StunNatDiscovery = "stun.nat-discovery";
		public const string Http2 = "h2";
		public const string Http2Cleartext = "h2c";
		public const string WebRtc = "webrtc";
		public const string ConfidentialWebRtc = "c-webrtc";
		public const string Ftp = "ftp";
		public const string Imap = "imap";
		public const string Pop3 = "pop3";
		public const string ManageSieve = "managesieve";
		public const string Coap = "coap";
		public const string XmppClient = "xmpp-client";
		public const string XmppServer = "xmpp-server";
	}
}
