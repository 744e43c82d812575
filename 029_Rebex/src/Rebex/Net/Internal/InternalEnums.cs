/*
 * Defines numeric codes for the TLS and SSH internals. These include wire values for alerts,
 * handshake and content types, signature schemes, extensions and SSH messages, plus internal
 * states for channels, transports, key exchange and authentication. The wire enums are backed by
 * byte or ushort, the same width as their encoded fields. Four are marked [Flags] for combining;
 * the rest are single choices.
 */
using System;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Selects the encoding that ICertificateHandler.EncodeChain uses for a certificate list.
	/// </summary>
	internal enum CertificateListFormat : int
	{
		None = 0,
		Tls12 = 1,
		Tls13 = 2,
		Compressed = 3,
	}

	internal enum ConnectionRole : int
	{
		None = 0,
		Client = 1,
		Server = 2,
	}

	/// <summary>
	/// One-byte TLS 1.3 alert descriptions. Casting a received byte to this type gives an unnamed
	/// value for unlisted codes, because C# enum casts do not validate.
	/// </summary>
	internal enum Tls13AlertDescription : byte
	{
		CloseNotify = 0,
		UnexpectedMessage = 10,
		BadRecordMac = 20,
		RecordOverflow = 22,
		HandshakeFailure = 40,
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
		ProtocolVersion = 70,
		InsufficientSecurity = 71,
		InternalError = 80,
		InappropriateFallback = 86,
		UserCanceled = 90,
		MissingExtension = 109,
		UnsupportedExtension = 110,
		UnrecognizedName = 112,
		BadCertificateStatusResponse = 113,
		UnknownPskIdentity = 115,
		CertificateRequired = 116,
		NoApplicationProtocol = 120,
	}

	/// <summary>
	/// SSH message numbers, several of which share a value. For example, 30 and 31 serve DH, ECDH
	/// and hybrid exchange, and 60 serves several authentication methods. The meaning therefore
	/// depends on the negotiated method, and ToString on a shared value may print any of its names.
	/// </summary>
	internal enum SshMessageCode : byte
	{
		Disconnect = 1,
		Ignore = 2,
		Unimplemented = 3,
		Debug = 4,
		ServiceRequest = 5,
		ServiceAccept = 6,
		ExtInfo = 7,
		KexInit = 20,
		NewKeys = 21,
		KexDhInit = 30,
		KexDhReply = 31,
		KexDhGexRequestOld = 30,
		KexDhGexGroup = 31,
		KexDhGexInit = 32,
		KexDhGexReply = 33,
		KexDhGexRequest = 34,
		KexEcdhInit = 30,
		KexEcdhReply = 31,
		KexHybridInit = 30,
		KexHybridReply = 31,
		UserAuthRequest = 50,
		UserAuthFailure = 51,
		UserAuthSuccess = 52,
		UserAuthBanner = 53,
		UserAuthPkOk = 60,
		UserAuthPasswdChangeReq = 60,
		UserAuthInfoRequest = 60,
		UserAuthInfoResponse = 61,
		UserAuthGssapiResponse = 60,
		UserAuthGssapiToken = 61,
		UserAuthGssapiExchangeComplete = 63,
		UserAuthGssapiError = 64,
		UserAuthGssapiErrTok = 65,
		UserAuthGssapiMic = 66,
		GlobalRequest = 80,
		RequestSuccess = 81,
		RequestFailure = 82,
		ChannelOpen = 90,
		ChannelOpenConfirmation = 91,
		ChannelOpenFailure = 92,
		ChannelWindowAdjust = 93,
		ChannelData = 94,
		ChannelExtendedData = 95,
		ChannelEof = 96,
		ChannelClose = 97,
		ChannelRequest = 98,
		ChannelSuccess = 99,
		ChannelFailure = 100,
	}

	/// <summary>
	/// One-byte TLS handshake types; MessageHash 254 is the synthetic type TLS 1.3 uses in the
	/// transcript hash.
	/// </summary>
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
		Internal1 = 111,
		Internal2 = 112,
		Internal3 = 113,
		Internal4 = 114,
		Internal5 = 115,
		Internal6 = 116,
		Internal7 = 117,
		Internal8 = 118,
	}

	internal enum ChannelCloseReason : int
	{
		None = 0,
		Closed = 1,
		Eof = 2,
		Timeout = 3,
		Error = 4,
		Disposed = 5,
	}

	internal enum TlsContentType : byte
	{
		Invalid = 0,
		ChangeCipherSpec = 20,
		Alert = 21,
		Handshake = 22,
		ApplicationData = 23,
	}

	internal enum ForwardingState : int
	{
		Created = 0,
		Connecting = 1,
		Connected = 2,
		Closing = 3,
		Closed = 4,
		Failed = 5,
	}

	/// <summary>
	/// TLS 1.2 alert codes. Unlike Tls13AlertDescription, this list keeps DecryptionFailed,
	/// NoCertificate, ExportRestriction and NoRenegotiation.
	/// </summary>
	internal enum Tls12AlertDescription : byte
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
	/// Two-byte TLS signature scheme code points. The PKCS1 and ECDSA ones pack the hash then the
	/// signature: 1025 is 0x0401 (SHA-256, RSA) and 1027 is 0x0403 (SHA-256, ECDSA). 2052 to 2059
	/// are 0x0804 to 0x080B.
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
	/// Failed is 8 and sits after Completed, so a test such as stage &lt; Completed also excludes
	/// Failed.
	/// </summary>
	internal enum KeyExchangeStage : byte
	{
		None = 0,
		InitSent = 1,
		InitReceived = 2,
		ReplySent = 3,
		ReplyReceived = 4,
		NewKeysSent = 5,
		NewKeysReceived = 6,
		Completed = 7,
		Failed = 8,
	}

	/// <summary>
	/// Not marked [Flags], yet Send | Receive evaluates to 3, which equals Both.
	/// </summary>
	internal enum ShutdownMode : int
	{
		None = 0,
		Send = 1,
		Receive = 2,
		Both = 3,
	}

	internal enum HeartbeatMessageType : byte
	{
		Request = 1,
		Response = 2,
	}

	internal enum CertificateRequestMode : int
	{
		None = 0,
		Optional = 1,
		Required = 2,
	}

	internal enum KeyUpdateState : int
	{
		None = 0,
		Local = 1,
		Remote = 2,
	}

	/// <summary>
	/// int-backed extension ids; RenegotiationInfo 65281 is 0xFF01. The values overlap
	/// TlsExtensionType (SupportedGroups is 10 in both), but converting between the two needs an
	/// explicit cast.
	/// </summary>
	internal enum TlsExtensionId : int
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

	/// <summary>
	/// The values are spaced 0, 2 and 4, so comparisons like p &gt;= Normal work, and the unnamed
	/// values 1 and 3 can still be cast.
	/// </summary>
	internal enum Priority : int
	{
		Low = 0,
		Normal = 2,
		High = 4,
	}

	internal enum TransportState : int
	{
		Idle = 0,
		Opening = 1,
		Open = 2,
		Closed = 3,
	}

	/// <summary>
	/// SingleUse is a bit, so test it with (flags &amp; SingleUse) != 0 rather than equality.
	/// </summary>
	[Flags]
	internal enum TicketFlags : int
	{
		None = 0,
		SingleUse = 1,
	}

	internal enum EarlyDataStatus : int
	{
		NotOffered = 0,
		Rejected = 1,
		Accepted = 2,
	}

	internal enum ChannelDataKind : byte
	{
		Data = 1,
		ExtendedData = 2,
		Eof = 3,
	}

	internal enum AuthenticationOutcome : int
	{
		None = 0,
		Success = 1,
		Failure = 2,
		Partial = 4,
		Denied = 5,
		Error = 6,
	}

	/// <summary>
	/// Closed is 3, which numerically equals SendShutdown | ReceiveShutdown.
	/// </summary>
	internal enum SocketShutdownState : int
	{
		Open = 0,
		SendShutdown = 1,
		ReceiveShutdown = 2,
		Closed = 3,
	}

	internal enum EcPointFormat : byte
	{
		Uncompressed = 0,
		AnsiX962CompressedPrime = 1,
		AnsiX962CompressedChar2 = 2,
	}

	/// <summary>
	/// Combinable detail switches: Data | Stack is 5.
	/// </summary>
	[Flags]
	internal enum LogDetails : int
	{
		None = 0,
		Data = 1,
		Timing = 2,
		Stack = 4,
	}

	internal enum TlsCompressionMethod : byte
	{
		Null = 0,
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

	/// <summary>
	/// PrimaryAll 48 is 16 | 32, and SecondaryAll 768 is 256 | 512. Each therefore contains its
	/// single flag plus one more bit, so (PrimaryAll &amp; Primary) == Primary holds.
	/// </summary>
	[Flags]
	internal enum FeatureFlags : int
	{
		Basic = 1,
		Extended = 2,
		Primary = 16,
		PrimaryAll = 48,
		Secondary = 256,
		SecondaryAll = 768,
	}

	/// <summary>
	/// Forty members, Step00 to Step39, each equal to its number.
	/// </summary>
	internal enum ProtocolStep : int
	{
		Step00 = 0,
		Step01 = 1,
		Step02 = 2,
		Step03 = 3,
		Step04 = 4,
		Step05 = 5,
		Step06 = 6,
		Step07 = 7,
		Step08 = 8,
		Step09 = 9,
		Step10 = 10,
		Step11 = 11,
		Step12 = 12,
		Step13 = 13,
		Step14 = 14,
		Step15 = 15,
		Step16 = 16,
		Step17 = 17,
		Step18 = 18,
		Step19 = 19,
		Step20 = 20,
		Step21 = 21,
		Step22 = 22,
		Step23 = 23,
		Step24 = 24,
		Step25 = 25,
		Step26 = 26,
		Step27 = 27,
		Step28 = 28,
		Step29 = 29,
		Step30 = 30,
		Step31 = 31,
		Step32 = 32,
		Step33 = 33,
		Step34 = 34,
		Step35 = 35,
		Step36 = 36,
		Step37 = 37,
		Step38 = 38,
		Step39 = 39,
	}

	/// <summary>
	/// int-backed counterpart of SshMessageCode with the same shared numbers. It adds GSS key
	/// exchange names (30 to 34, 40 and 41) and has no hybrid names.
	/// </summary>
	internal enum SshMessageId : int
	{
		Disconnect = 1,
		Ignore = 2,
		Unimplemented = 3,
		Debug = 4,
		ServiceRequest = 5,
		ServiceAccept = 6,
		ExtInfo = 7,
		KexInit = 20,
		NewKeys = 21,
		KexDhInit = 30,
		KexDhReply = 31,
		KexDhGexRequestOld = 30,
		KexDhGexGroup = 31,
		KexDhGexInit = 32,
		KexDhGexReply = 33,
		KexDhGexRequest = 34,
		KexEcdhInit = 30,
		KexEcdhReply = 31,
		KexGssInit = 30,
		KexGssContinue = 31,
		KexGssComplete = 32,
		KexGssHostKey = 33,
		KexGssError = 34,
		KexGssGroupReq = 40,
		KexGssGroup = 41,
		UserAuthRequest = 50,
		UserAuthFailure = 51,
		UserAuthSuccess = 52,
		UserAuthBanner = 53,
		UserAuthPkOk = 60,
		UserAuthPasswdChangeReq = 60,
		UserAuthInfoRequest = 60,
		UserAuthInfoResponse = 61,
		UserAuthGssapiResponse = 60,
		UserAuthGssapiToken = 61,
		UserAuthGssapiExchangeComplete = 63,
		UserAuthGssapiError = 64,
		UserAuthGssapiErrTok = 65,
		UserAuthGssapiMic = 66,
		GlobalRequest = 80,
		RequestSuccess = 81,
		RequestFailure = 82,
		ChannelOpen = 90,
		ChannelOpenConfirmation = 91,
		ChannelOpenFailure = 92,
		ChannelWindowAdjust = 93,
		ChannelData = 94,
		ChannelExtendedData = 95,
		ChannelEof = 96,
		ChannelClose = 97,
		ChannelRequest = 98,
		ChannelSuccess = 99,
		ChannelFailure = 100,
	}
}
