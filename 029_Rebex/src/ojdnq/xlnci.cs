/*
 * Declares the byte-, ushort- and int-backed enums for TLS certificate types, legacy alerts,
 * signature schemes, groups, curves, handshake message types and handshake stages. The explicit
 * underlying types bound each value, for example to 0 through 255 for byte. Several enums reuse
 * the same number under different names.
 */
#nullable disable

namespace ojdnq
{
	enum CertificateType : byte
	{
		X509 = 0,
		OpenPgp = 1,
		RawPublicKey = 2
	}

	/// <summary>
	/// Where names match AlertDescription, the numbers match too, so a cast between the two keeps
	/// the meaning. Values that exist in only one, such as DecryptionFailed = 21 here, give an
	/// unnamed value after a cast.
	/// </summary>
	enum LegacyAlertDescription : byte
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
		UnrecognizedName = 112
	}

	enum SignatureScheme : ushort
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
		RsaPkcs1Sha1 = 513,
		EcdsaSha1 = 515,
		EcdsaBrainpoolP256r1Sha256 = 2074,
		EcdsaBrainpoolP384r1Sha384 = 2075,
		EcdsaBrainpoolP512r1Sha512 = 2076
	}

	enum NamedGroup : ushort
	{
		None = 0,
		Secp256r1 = 23,
		Secp384r1 = 24,
		Secp521r1 = 25,
		X25519 = 29,
		X448 = 30,
		BrainpoolP256r1 = 31,
		BrainpoolP384r1 = 32,
		BrainpoolP512r1 = 33,
		Ffdhe2048 = 256,
		Ffdhe3072 = 257,
		Ffdhe4096 = 258,
		Ffdhe6144 = 259,
		Ffdhe8192 = 260
	}

	/// <summary>
	/// NamedCurve has no explicit underlying type. Its Brainpool members are 26 to 28 while
	/// NamedGroup uses 31 to 33, so a cast between the two keeps the number but not the name.
	/// </summary>
	enum NamedCurve
	{
		Secp256r1 = 23,
		Secp384r1 = 24,
		Secp521r1 = 25,
		BrainpoolP256r1 = 26,
		BrainpoolP384r1 = 27,
		BrainpoolP512r1 = 28,
		X25519 = 29
	}

	/// <summary>
	/// The Internal members use 111 to 118, which no other member here uses, so they sit in the
	/// same byte range without clashing.
	/// </summary>
	enum HandshakeType : byte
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
		InternalStart = 111,
		InternalRetry = 112,
		InternalKeyShare = 113,
		InternalEarlyData = 114,
		InternalResumption = 115,
		InternalTimeout = 116,
		InternalClose = 117,
		InternalAbort = 118
	}

	enum KeyUpdateRequest : byte
	{
		NotRequested = 0,
		Requested = 1
	}

	enum ExtensionSource : byte
	{
		ClientHello = 1,
		ServerHello = 2,
		HelloRetryRequest = 3
	}

	/// <summary>
	/// Many stages share a number, for example ServerHelloReceiving, ClientHelloReceiving,
	/// HelloRetryRequestReceiving and EncryptedExtensionsReceiving are all 30. Comparisons cannot
	/// tell these aliases apart, and ToString may print any one of their names.
	/// </summary>
	enum HandshakeStage
	{
		Created = 1,
		Initializing = 2,
		Initialized = 3,
		Connecting = 4,
		Connected = 5,
		Closing = 6,
		Closed = 7,
		ClientHelloSending = 20,
		ClientHelloSent = 21,
		ServerHelloReceiving = 30,
		ServerHelloReceived = 31,
		ClientHelloReceiving = 30,
		ClientHelloReceived = 31,
		ServerHelloSending = 32,
		ServerHelloSent = 33,
		EncryptedExtensionsSent = 34,
		HelloRetryRequestReceiving = 30,
		HelloRetryRequestReceived = 31,
		EncryptedExtensionsReceiving = 30,
		EncryptedExtensionsReceived = 31,
		CertificateReceived = 32,
		CertificateVerifyReceived = 33,
		ServerFinishedReceived = 34,
		ClientCertificateSending = 40,
		ClientCertificateSent = 41,
		ClientFinishedSending = 50,
		ClientFinishedSent = 51,
		ClientFinishedReceiving = 52,
		ClientFinishedReceived = 53,
		Established = 60,
		ClientEstablished = 60,
		ServerEstablished = 60,
		SessionTicketSent = 61,
		ApplicationData = 60,
		SessionTicketReceived = 61,
		KeyUpdateSending = 63,
		KeyUpdateSent = 64,
		KeyUpdateReceiving = 65,
		KeyUpdateReceived = 66,
		CloseNotifySending = 80,
		CloseNotifySent = 81,
		CloseNotifyReceived = 82,
		AlertSending = 90,
		AlertSent = 91,
		AlertReceived = 92,
		Aborting = 93,
		Aborted = 94,
		TimedOut = 95,
		Failing = 96,
		Failed = 97,
		Disposing = 98,
		Disposed = 99,
		Finished = 100
	}
}
