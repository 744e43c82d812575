/*
 * Defines numeric protocol values and named groupings for the TLS and SSH code. These cover TLS
 * alert codes, record content types, cipher suite identifiers, hash and signature algorithm
 * numbers, SSH message numbers and key-exchange names, plus OR-combined sets of TlsCipherSuite
 * values. Most enum members carry an explicit number, so their order does not matter. A member
 * without one takes the previous value plus one, so inserting or moving such lines changes values.
 * ICertificateValidationHandler pairs a validation callback with the SslSettings it works under.
 */
using System;

namespace Rebex.Net
{
	/// <summary>
	/// Stored as one byte each. The ranges between groups, such as 23 to 29, have no member, so
	/// casting such a byte gives an unnamed value that Enum.IsDefined reports as undefined.
	/// </summary>
	internal enum TlsAlertCode : byte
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
	}

	internal static class CipherSuiteGroups
	{
		/// <summary>
		/// A lone bit at position 56. The constant cast compiles only because TlsCipherSuite can
		/// hold 64-bit values. It appears in none of the groups below.
		/// </summary>
		public const TlsCipherSuite Reserved = (TlsCipherSuite)(1L << 56);

		/// <summary>
		/// Both members also belong to EcdheRsa and Aes, so the groups overlap rather than split
		/// the suites into separate sets.
		/// </summary>
		public const TlsCipherSuite EcdheRsaSha2 =
			TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
			TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384;

		/// <summary>
		/// Besides plain RSA and anonymous DH suites, this group holds RC4, DES, 3DES and export
		/// variants. It therefore shares members with TripleDes and Export, and none of its members
		/// uses AES.
		/// </summary>
		public const TlsCipherSuite RsaAndAnonymousWithoutAes =
			TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
			TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
			TlsCipherSuite.RSA_WITH_RC4_128_SHA |
			TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
			TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
			TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
			TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
			TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
			TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
			TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
			TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
			TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
			TlsCipherSuite.DH_anon_EXPORT_WITH_RC4_40_MD5 |
			TlsCipherSuite.DH_anon_EXPORT_WITH_DES40_CBC_SHA;

		public const TlsCipherSuite EcdheRsa =
			TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
			TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
			TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
			TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
			TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
			TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA;

		/// <summary>
		/// Holds one 3DES suite for each key exchange: RSA, DHE_DSS, DHE_RSA, ECDHE_RSA and
		/// DH_anon.
		/// </summary>
		public const TlsCipherSuite TripleDes =
			TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
			TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
			TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
			TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
			TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;

		/// <summary>
		/// Holds twenty AES suites across RSA, DHE_DSS, DHE_RSA, ECDHE_RSA and DH_anon, with SHA,
		/// SHA256 and SHA384 MACs.
		/// </summary>
		public const TlsCipherSuite Aes =
			TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
			TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
			TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
			TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
			TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
			TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
			TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
			TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
			TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
			TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
			TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
			TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
			TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
			TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
			TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
			TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
			TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
			TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
			TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
			TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// Holds the eleven suites whose names carry EXPORT or EXPORT1024.
		/// </summary>
		public const TlsCipherSuite Export =
			TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
			TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
			TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
			TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
			TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
			TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
			TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
			TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
			TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
			TlsCipherSuite.DH_anon_EXPORT_WITH_RC4_40_MD5 |
			TlsCipherSuite.DH_anon_EXPORT_WITH_DES40_CBC_SHA;
	}

	/// <summary>
	/// SSH message numbers, one byte each. Different methods reuse numbers, so several names share
	/// a value: 0x1E is KexDhInit, KexDhGexRequestOld and KexEcdhInit, and 0x3C has four names.
	/// ToString on a shared value may return any of its aliases, and a switch cannot list two
	/// aliases as separate cases.
	/// </summary>
	internal enum SshMessageType : byte
	{
		Disconnect = 0x01,
		Ignore = 0x02,

		Unimplemented = 0x03,

		Debug = 0x04,

		ServiceRequest = 0x05,

		ServiceAccept = 0x06,

		KexInit = 0x14,
		NewKeys = 0x15,


		KexDhInit = 0x1E,
		KexDhReply = 0x1F,
		KexDhGexRequestOld = 0x1E,
		KexDhGexGroup = 0x1F,
		KexDhGexInit = 0x20,
		KexDhGexReply = 0x21,
		KexDhGexRequest = 0x22,

		KexEcdhInit = 0x1E,
		KexEcdhReply = 0x1F,
		UserauthRequest = 0x32,
		UserauthFailure = 0x33,
		UserauthSuccess = 0x34,
		UserauthBanner = 0x35,

		UserauthPkOk = 0x3C,
		UserauthPasswordChangeRequest = 0x3C,
		UserauthInfoRequest = 0x3C,
		UserauthInfoResponse = 0x3D,

		UserauthGssapiResponse = 0x3C,
		/// <summary>
		/// Takes 0x3D from the member before it, which is the same value as UserauthInfoResponse.
		/// </summary>
		UserauthGssapiToken,
		UserauthGssapiExchangeComplete = 0x3F,
		UserauthGssapiError = 0x40,
		UserauthGssapiErrorToken = 0x41,
		UserauthGssapiMic = 0x42,

		GlobalRequest = 0x50,

		/// <summary>
		/// RequestSuccess and RequestFailure follow implicitly as 0x51 and 0x52.
		/// </summary>
		RequestSuccess,

		RequestFailure,

		ChannelOpen = 0x5A,

		/// <summary>
		/// Each member from here on is the previous one plus one, so ChannelOpenConfirmation is
		/// 0x5B and ChannelFailure ends at 0x64. Inserting or reordering a line shifts every later
		/// value.
		/// </summary>
		ChannelOpenConfirmation,

		ChannelOpenFailure,

		ChannelWindowAdjust,

		ChannelData,

		ChannelExtendedData,

		ChannelEof,

		ChannelClose,

		ChannelRequest,

		ChannelSuccess,

		ChannelFailure,
	}

	internal enum EcPointFormat
	{
		Uncompressed = 0,
		AnsiX962CompressedPrime = 1,
		AnsiX962CompressedChar2 = 2,
	}

	internal enum ClientCertificateType : byte
	{
		RsaSign = 1,
		DssSign = 2,
	}

	internal enum TlsSignatureAlgorithm
	{
		Anonymous = 0,
		Rsa = 1,
		Dsa = 2,
		Ecdsa = 3,
	}

	/// <summary>
	/// Defines the TLS extension types.
	/// </summary>
	internal enum TlsExtensionType
	{
		/// <summary>
		/// elliptic_curves
		/// </summary>
		EllipticCurves = 0x0A,
		/// <summary>
		/// ec_point_formats
		/// </summary>
		EcPointFormats = 0x0B,
		/// <summary>
		/// signature_algorithms
		/// </summary>
		SignatureAlgorithms = 0x0D,
		/// <summary>
		/// renegotiation_info
		/// </summary>
		RenegotiationInfo = 0xFF01,
	}

	/// <summary>
	/// TLS cipher suite identifiers written in decimal. The ECDHE_RSA entries have 0xC0 as their
	/// high byte, e.g. 49169 is 0xC011 and 49192 is 0xC028. The entries are not sorted, which is
	/// harmless because each member has an explicit value.
	/// </summary>
	internal enum CipherSuiteCode
	{
		NULL = 0,

		RSA_EXPORT_WITH_RC4_40_MD5 = 3,

		RSA_WITH_RC4_128_MD5 = 4,
		RSA_WITH_RC4_128_SHA = 5,
		RSA_EXPORT_WITH_RC2_CBC_40_MD5 = 6,
		RSA_EXPORT_WITH_DES40_CBC_SHA = 8,
		RSA_WITH_DES_CBC_SHA = 9,

		RSA_WITH_3DES_EDE_CBC_SHA = 10,
		RSA_WITH_AES_128_CBC_SHA = 47,
		RSA_WITH_AES_256_CBC_SHA = 53,
		RSA_EXPORT1024_WITH_DES_CBC_SHA = 98,
		RSA_EXPORT1024_WITH_RC4_56_SHA = 100,
		RSA_WITH_AES_128_CBC_SHA256 = 60,
		RSA_WITH_AES_256_CBC_SHA256 = 61,
		DHE_RSA_EXPORT_WITH_DES40_CBC_SHA = 20,
		DHE_RSA_WITH_DES_CBC_SHA = 21,
		DHE_RSA_WITH_3DES_EDE_CBC_SHA = 22,
		DHE_RSA_WITH_AES_128_CBC_SHA = 51,
		DHE_RSA_WITH_AES_256_CBC_SHA = 57,
		DHE_RSA_WITH_AES_128_CBC_SHA256 = 103,
		DHE_RSA_WITH_AES_256_CBC_SHA256 = 107,

		ECDHE_RSA_WITH_RC4_128_SHA = 49169,
		ECDHE_RSA_WITH_3DES_EDE_CBC_SHA = 49170,
		ECDHE_RSA_WITH_AES_128_CBC_SHA = 49171,
		ECDHE_RSA_WITH_AES_256_CBC_SHA = 49172,
		ECDHE_RSA_WITH_AES_128_CBC_SHA256 = 49191,
		ECDHE_RSA_WITH_AES_256_CBC_SHA384 = 49192,

		DHE_DSS_EXPORT_WITH_DES40_CBC_SHA = 17,
		DHE_DSS_WITH_DES_CBC_SHA = 18,
		DHE_DSS_WITH_3DES_EDE_CBC_SHA = 19,
		DHE_DSS_WITH_AES_128_CBC_SHA = 50,
		DHE_DSS_WITH_AES_256_CBC_SHA = 56,
		DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA = 99,
		DHE_DSS_EXPORT1024_WITH_RC4_56_SHA = 101,
		DHE_DSS_WITH_RC4_128_SHA = 102,
		DHE_DSS_WITH_AES_128_CBC_SHA256 = 64,
		DHE_DSS_WITH_AES_256_CBC_SHA256 = 106,

		DH_anon_EXPORT_WITH_RC4_40_MD5 = 23,
		DH_anon_WITH_RC4_128_MD5 = 24,
		DH_anon_EXPORT_WITH_DES40_CBC_SHA = 25,
		DH_anon_WITH_DES_CBC_SHA = 26,
		DH_anon_WITH_3DES_EDE_CBC_SHA = 27,
		DH_anon_WITH_AES_128_CBC_SHA = 52,
		DH_anon_WITH_AES_256_CBC_SHA = 58,
		DH_anon_WITH_AES_128_CBC_SHA256 = 108,
		DH_anon_WITH_AES_256_CBC_SHA256 = 109,
		DH_anon_WITH_TWOFISH_CBC_SHA256 = 62322,

		/// <summary>
		/// 255 (0x00FF) is not a cipher. It is a signalling value that a client lists among its
		/// suites to show it supports secure renegotiation.
		/// </summary>
		EMPTY_RENEGOTIATION_INFO_SCSV = 255,
	}

	/// <summary>
	/// SSH matches algorithm names as exact, case-sensitive strings, so these texts must stay
	/// exactly as written.
	/// </summary>
	internal static class SshKeyExchangeNames
	{
		public const string DiffieHellmanGroup1Sha1 = "diffie-hellman-group1-sha1";
		public const string DiffieHellmanGroup14Sha1 = "diffie-hellman-group14-sha1";
		public const string DiffieHellmanGroupExchangeSha1 = "diffie-hellman-group-exchange-sha1";
		public const string DiffieHellmanGroupExchangeSha256 = "diffie-hellman-group-exchange-sha256";
		public const string EcdhNistP256 = "ecdh-sha2-nistp256";
		public const string EcdhNistP384 = "ecdh-sha2-nistp384";
		public const string EcdhNistP521 = "ecdh-sha2-nistp521";
		public const string Curve25519Sha256 = "curve25519-sha256@libssh.org";
	}

	/// <summary>
	/// No member has the value 3, so a loop from None to Sha512 would pass through an unnamed
	/// value.
	/// </summary>
	internal enum TlsHashAlgorithm
	{

		None = 0,
		Md5 = 1,
		Sha1 = 2,
		Sha256 = 4,
		Sha384 = 5,
		Sha512 = 6,
	}

	/// <summary>
	/// An interface representing a callback used during TLS/SSL validation.
	/// </summary>
	internal interface ICertificateValidationHandler
	{
		bool HasValidationHandler { get; }

		/// <summary>
		/// Returns nothing, so the handler can report its decision only through e.
		/// </summary>
		void OnValidatingCertificate(SslCertificateValidationEventArgs e);

		SslSettings Settings { get; }
	}

	internal enum ContentType : byte
	{
		ChangeCipherSpec = 0x14,
		Alert = 0x15,
		Handshake = 0x16,
		/// <summary>
		/// Application data (encrypted data).
		/// </summary>
		ApplicationData = 0x17,
	}

	/// <summary>
	/// Uses implicit numbering: NotPending is 0, Pending is 1 and Cancelled is 2, so
	/// default(TransferState) is NotPending.
	/// </summary>
	internal enum TransferState
	{
		/// <summary>
		/// The operation is not pending.
		/// </summary>
		NotPending,
		/// <summary>
		/// The operation is pending.
		/// </summary>
		Pending,
		/// <summary>
		/// The transfer is cancelled.
		/// </summary>
		Cancelled,
	}

	/// <summary>
	/// NotPending is 0, Pending is 1 and Closed is 2, so an unset field starts as NotPending.
	/// </summary>
	internal enum OperationState
	{
		/// <summary>
		/// The operation is not pending.
		/// </summary>
		NotPending,
		/// <summary>
		/// The operation is pending.
		/// </summary>
		Pending,
		/// <summary>
		/// The socket was closed.
		/// </summary>
		Closed,
	}

	/// <summary>
	/// Flags that can be ORed together to indicate which operation the socket
	/// will block before either a read or a write operation will succeed.
	/// </summary>
	/// <seealso cref="NetSocket.IsWriteable">NetSocket.IsWriteable</seealso>
	/// <seealso cref="NetSocket.IsReadable">NetSocket.IsReadable</seealso>
	[Flags]
	internal enum BlockingType : int
	{
		/// <summary>
		/// Will not block before read or write.
		/// </summary>
		None = 0,
		/// <summary>
		/// Will block before read operation.
		/// </summary>
		Read = 0x1,
		/// <summary>
		/// Will block before write operation.
		/// </summary>
		Write = 0x2,
		/// <summary>
		/// An error has occured in socket communication.
		/// </summary>
		/// <remarks>
		/// When this flag is set, <see cref="NetSocket.IsReadable"/> and <see cref="NetSocket.IsWriteable"/> methods
		/// will be set to <b>true</b>, because read and write operation won't block due to error state in socket.
		/// </remarks>
		/// <seealso cref="NetSocket.IsWriteable">NetSocket.IsWriteable</seealso>
		/// <seealso cref="NetSocket.IsReadable">NetSocket.IsReadable</seealso>
		Error = 0x4,
		/// <summary>
		/// BlockingType shorthand for additional flags.
		/// </summary>
		Extended = 0x8,
		/// <summary>
		/// Socket can be read and written.
		/// </summary>
		All = 0x0f,
	}

	/// <summary>
	/// The values are explicit, so they stay fixed even if the members are reordered.
	/// </summary>
	internal enum ConnectionSide : int
	{
		Server = 0,
		Client = 1,
	}
}
