// Written from the callers: public Rebex.Net enums that many files name and no file declares (SSH algorithm
// sets and options, channel extended-data modes, TLS debug events, certificate verdicts, socket poll modes). The numbers the
// callers cast are kept (host keys: RSA 1, DSS 2, Certificate 4, ED25519 8, ECDsa 16/32/64, secp256k1 128,
// ML-DSA 256/512/1024, Ed448 2048). Members with the same number are other names that some callers give that value.
using System;

namespace Rebex.Net
{
	[Flags]
	public enum SshHostKeyAlgorithm
	{
		None = 0,
		RSA = 1,
		DSS = 2,
		Certificate = 4,
		ED25519 = 8,
		ECDsaNistP256 = 16,
		ECDsaNistP384 = 32,
		ECDsaNistP521 = 64,
		ECDsaSecp256k1 = 128,
		MLDsa44 = 256,
		MLDsa65 = 512,
		MLDsa87 = 1024,
		Any = RSA | DSS | Certificate | ED25519 | ECDsaNistP256 | ECDsaNistP384 | ECDsaNistP521 | ECDsaSecp256k1 | MLDsa44 | MLDsa65 | MLDsa87,
		ED448 = 2048,
		Undefined = None,
		Rsa = RSA,
		Dss = DSS,
		DSA = DSS,
		WithCertificate = Certificate,
		Ed25519 = ED25519,
		ECDsa256 = ECDsaNistP256,
		ECDsa384 = ECDsaNistP384,
		ECDsa521 = ECDsaNistP521,
		ECDsaSecp256K1 = ECDsaSecp256k1,
		ECDsaSecP256K1 = ECDsaSecp256k1,
	}

	[Flags]
	public enum SshKeyExchangeAlgorithm
	{
		None = 0,
		DiffieHellmanGroup1SHA1 = 1,
		DiffieHellmanGroup14SHA1 = 2,
		DiffieHellmanGroupExchangeSHA1 = 4,
		DiffieHellmanGroupExchangeSHA256 = 8,
		ECDiffieHellmanNistP256 = 16,
		ECDiffieHellmanNistP384 = 32,
		ECDiffieHellmanNistP521 = 64,
		Curve25519 = 128,
		DiffieHellmanOakleyGroupSHA256 = 256,
		DiffieHellmanOakleyGroupSHA512 = 512,
		ECDiffieHellmanSecp256k1 = 1024,
		MLKem768 = 2048,
		MLKem1024 = 4096,
		Any = DiffieHellmanGroup1SHA1 | DiffieHellmanGroup14SHA1 | DiffieHellmanGroupExchangeSHA1 | DiffieHellmanGroupExchangeSHA256 | ECDiffieHellmanNistP256 | ECDiffieHellmanNistP384 | ECDiffieHellmanNistP521 | Curve25519 | DiffieHellmanOakleyGroupSHA256 | DiffieHellmanOakleyGroupSHA512 | ECDiffieHellmanSecp256k1 | MLKem768 | MLKem1024,
		Group1Sha1 = DiffieHellmanGroup1SHA1,
		Group14Sha1 = DiffieHellmanGroup14SHA1,
		DiffieHellmanGroupExchangeSha1 = DiffieHellmanGroupExchangeSHA1,
		DiffieHellmanGroupExchangeSha256 = DiffieHellmanGroupExchangeSHA256,
	}

	[Flags]
	public enum SshEncryptionAlgorithm
	{
		None = 0,
		RC4 = 1,
		TripleDES = 2,
		AES = 4,
		Blowfish = 8,
		Twofish = 16,
		Chacha20Poly1305 = 32,
		Any = RC4 | TripleDES | AES | Blowfish | Twofish | Chacha20Poly1305,
		Arc = RC4,
		Aes = AES,
	}

	[Flags]
	public enum SshMacAlgorithm
	{
		None = 0,
		MD5 = 1,
		SHA1 = 2,
		SHA256 = 4,
		SHA512 = 8,
		Any = MD5 | SHA1 | SHA256 | SHA512,
		Md5 = MD5,
		Sha1 = SHA1,
		Sha256 = SHA256,
		Sha512 = SHA512,
	}

	// How a channel treats extended (stderr) data. The callers cast 2 and 42 (= 2 | 8 | 32) and name the
	// same values in several ways.
	[Flags]
	public enum SshChannelExtendedDataMode
	{
		Normal = 0,
		Ignore = 1,
		RaiseEvent = 2,
		Buffer = 8,
		RemoveFromChannelWindow = 32,
		TreatAsNormalData = Normal,
		IncludeInStandardDataStream = Normal,
		Merge = Normal,
		Mixed = Normal,
		Combine = Normal,
		AllStreams = Normal,
		Ignored = Ignore,
		Discard = Ignore,
		Discarded = Ignore,
		Separate = Ignore,
		RaiseEvents = RaiseEvent,
		SendEvent = RaiseEvent,
		Queued = RaiseEvent,
	}

	// Session options. Bits 21 and 22 (0x200000, 0x400000) stay free: the callers cast them as internal options.
	[Flags]
	public enum SshOptions
	{
		None = 0,
		WaitForServerWelcomeMessage = 0x1,
		TryPasswordFirst = 0x2,
		PreferInteractiveAuthentication = 0x4,
		PostponeChannelClose = 0x8,
		EnableSignaturePadding = 0x10,
		EnsureKeyAcceptable = 0x20,
		DisableFlowControl = 0x40,
		ProcessChannelCloseAsync = 0x80,
		ReceiveIdentificationFirst = 0x100,
		PreferPasswordOverPublicKey = 0x200,
		PreferKeyboardInteractive = 0x400,
		SkipPublicKeyQuery = 0x800,
		UseRsaSha1Signature = 0x1000,
		WaitForServerIdentification = 0x2000,
		UsePacketPadding = 0x4000,
	}

	// TLS debug events. The high 16 bits are the event group (0 info, 1 handshake message, 2 alert,
	// 3 state change, 4 cipher spec; see TlsDebugEventGroup); handshake messages carry their message type below.
	public enum TlsDebugEventType
	{
		Negotiating = 0x00001,
		Secured = 0x00002,
		Closed = 0x00003,
		ResumingCachedSession = 0x00004,
		Renegotiation = 0x00005,
		UnexpectedException = 0x00006,
		Information = 0x00007,
		Error = 0x00008,
		Warning = 0x00009,
		UnknownMessageType = 0x0000A,
		AppData = 0x0000B,
		RawHandshakeData = 0x0000C,
		InfoMessage = 0x0000D,
		DebugMessage = 0x0000E,
		HelloRequest = 0x10000,
		ClientHello = 0x10001,
		ServerHello = 0x10002,
		Certificate = 0x1000B,
		ServerKeyExchange = 0x1000C,
		CertificateRequest = 0x1000D,
		ServerHelloDone = 0x1000E,
		CertificateVerify = 0x1000F,
		ClientKeyExchange = 0x10010,
		Finished = 0x10014,
		CertificateStatus = 0x10016,
		UnknownHandshakeMessage = 0x11000,
		Alert = 0x20000,
		CloseNotify = 0x20001,
		SessionStateChange = 0x30000,
		ChangeCipherSpec = 0x40000,
		ClientHandshakeCipherSpecChange = 0x40001,
		ServerHandshakeCipherSpecChange = 0x40002,
	}

	// The socket state that a poll waits for.
	public enum SocketSelectMode
	{
		SelectRead = 0,
		SelectWrite = 1,
		SelectError = 2,
		Read = SelectRead,
		PollRead = SelectRead,
	}

	// The verdict of a certificate check: Accept, or why the certificate is refused. The callers name the
	// reasons in several ways and switch over them, so each name has its own number.
	public enum TlsCertificateAcceptance
	{
		Accept = 0,
		Bad = 1,
		Expired = 2,
		Revoked = 3,
		UnknownAuthority = 4,
		CommonNameMismatch = 5,
		UnknownServerName = 6,
		UsageNotAllowed = 7,
		Unsupported = 8,
		RevocationUnknown = 9,
		BadStatusResponse = 10,
		NoCertificate = 11,
		Other = 12,
		BadCertificate = 13,
		CertificateRejected = 14,
		VerificationFailed = 15,
		CertificateExpired = 16,
		CertificateRevoked = 17,
		UnknownCa = 18,
		HostnameMismatch = 19,
		HostnameMissing = 20,
		UsageMismatch = 21,
		UnsupportedCertificate = 22,
		UnsupportedSignatureAlgorithm = 23,
		UnsupportedExtension = 24,
		InsecureAlgorithm = 25,
		RevocationCheckFailed = 26,
		BadCertificateStatusResponse = 27,
		OtherError = 28,
		UnknownError = 29,
		Accepted = Accept,
	}
}
