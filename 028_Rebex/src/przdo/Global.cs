/*
 * Shared enumerations and one constant holder for the namespace: server mode, security and TLS
 * settings, session and compatibility option flags, and numeric codes for SSH messages and for
 * SFTP packets, statuses, attributes and open flags. None of these types has behavior. Enums
 * marked Flags use power-of-two members that are combined with bitwise OR. The other enums are
 * plain sequences where only one value applies at a time.
 */
using System;

#pragma warning disable 1591

namespace przdo
{
	public enum ServerMode
	{
		ftpOnly,

		sftpOnly,

		bidirectional
	}

	public enum SecurityType
	{
		none = 0,

		ftpOverTls,

		other
	}

	/// <summary>
	/// Each member except none and weak is a single bit, so one value can hold several protocol
	/// versions at once.
	/// </summary>
	[Flags]
	public enum TlsProtocolVersion
	{
		none = 0,
		ssl3 = 1,
		tls10 = 2,
		tls11 = 4,
		/// <summary>
		/// weak is 1 | 2 | 4 = 7, the union of ssl3, tls10 and tls11, so (v &amp; weak) != 0 is
		/// true when any of those three versions is in v.
		/// </summary>
		weak = 7,
		tls12 = 8,
		tls13 = 16,
	}

	internal static class TlsProtocolDefaults
	{
		public const TlsProtocolVersion DefaultVersion = TlsProtocolVersion.tls12, LatestVersion = TlsProtocolVersion.tls13;
	}

	public enum ServerCertificateKind
	{
		any,

		user,

		machine
	}

	public enum SensitiveDataHandling
	{
		none,

		restrictedToSecure,

		inMemoryEncryption,

		inMemoryEncryptionSecure,

		restrictedToSecureAndFile,

		custom
	}

	internal enum HungChannelHandling
	{
		disabled,

		disconnectGracefully,

		disconnectImmediately
	}

	/// <summary>
	/// This is not a Flags enum, because the values run 0 to 5 in sequence. OR-ing them is
	/// meaningless: for example, dotNetMilliseconds | dotNetSeconds gives 3, which is
	/// universalSeconds.
	/// </summary>
	internal enum TimestampHandling
	{
		none = 0,

		dotNetMilliseconds = 1,

		dotNetSeconds = 2,

		universalSeconds = 3,

		disableWriteTimeUserChange = 4,

		disableTimestampInvalidation = 5
	}

	[Flags]
	internal enum SessionBindingOptions
	{
		none = 0,

		untilAuthentication = 1,

		neverEnter = 2,

		disableIncomingChannels = 4,

		disableOutgoingChannels = 8
	}

	[Flags]
	internal enum FtpCompatibilityOptions
	{
		none = 0,

		clientRequiresTlsSessionResumption = 1,

		/// <summary>
		/// The shifts give 2, 4, 8 and 16, continuing after 1, so every option owns a distinct bit.
		/// </summary>
		serverStartsCclForSscn = 1 << 1,

		clientMisinterpretsFtps = 1 << 2,

		ignoresSessionResumptionCommand = 1 << 3,

		brokenChannelTerminationMismatchesSessionTermination = 1 << 4,
	}

	internal enum ClientAuthenticationType
	{
		none,

		selfSignedCertificate
	}

	internal enum ConnectionState
	{
		idle = 0,
		connecting = 1,
		connected = 2,
		closed = 3,
	}

	internal enum ServerSetting
	{
		maxSessions = 1,
		maxSessionsPerAddress = 2,
		idleTimeout = 3,
		receiveBufferSize = 4,
		sendBufferSize = 5,
		shutdownTimeout = 6,
		keepAliveInterval = 7,
	}

	internal enum TransferPhase : byte
	{
		opening = 1,
		reading = 2,
		writing = 3,
		closing = 4,
		closed = 5,
	}

	internal enum SftpAttributeFlags : uint
	{
		size = 1u,
		uidGid = 2u,
		permissions = 4u,
		accessModifyTime = 8u,
		/// <summary>
		/// accessTime shares 8 with accessModifyTime, so the two names are the same value and
		/// Enum.ToString may show either one.
		/// </summary>
		accessTime = 8u,
		createTime = 16u,
		modifyTime = 32u,
		acl = 64u,
		ownerGroup = 128u,
		subsecondTimes = 256u,
		bits = 512u,
		extended = 2147483648u,
		/// <summary>
		/// supported = 445 = 1 + 4 + 8 + 16 + 32 + 128 + 256. That is every bit above except
		/// uidGid, acl, bits and extended.
		/// </summary>
		supported = 445u,
	}

	internal enum DirectoryListingStyle
	{
		standard = 0,
		unix = 1,
		windows = 2,
		namesOnly = 3,
	}

	/// <summary>
	/// Several members share numbers (30 to 34, 60 and 61) because SSH reuses those message codes
	/// per key-exchange or authentication method. Which name applies depends on the method in use.
	/// </summary>
	internal enum SshMessageType
	{
		disconnect = 1,
		ignore = 2,
		unimplemented = 3,
		debug = 4,
		serviceRequest = 5,
		serviceAccept = 6,
		extInfo = 7,
		kexInit = 20,
		newKeys = 21,
		kexDhInit = 30,
		kexDhReply = 31,
		kexDhGexRequestOld = 30,
		kexDhGexGroup = 31,
		kexDhGexInit = 32,
		kexDhGexReply = 33,
		kexDhGexRequest = 34,
		kexEcdhInit = 30,
		kexEcdhReply = 31,
		kexGssInit = 30,
		kexGssContinue = 31,
		kexGssComplete = 32,
		kexGssHostKey = 33,
		kexGssError = 34,
		kexGssGroupRequest = 40,
		kexGssGroup = 41,
		userAuthRequest = 50,
		userAuthFailure = 51,
		userAuthSuccess = 52,
		userAuthBanner = 53,
		userAuthPublicKeyOk = 60,
		userAuthPasswordChangeRequest = 60,
		userAuthInfoRequest = 60,
		userAuthInfoResponse = 61,
		userAuthGssapiResponse = 60,
		userAuthGssapiToken = 61,
		userAuthGssapiExchangeComplete = 63,
		userAuthGssapiError = 64,
		userAuthGssapiErrorToken = 65,
		userAuthGssapiMic = 66,
		globalRequest = 80,
		requestSuccess = 81,
		requestFailure = 82,
		channelOpen = 90,
		channelOpenConfirmation = 91,
		channelOpenFailure = 92,
		channelWindowAdjust = 93,
		channelData = 94,
		channelExtendedData = 95,
		channelEof = 96,
		channelClose = 97,
		channelRequest = 98,
		channelSuccess = 99,
		channelFailure = 100,
	}

	internal enum CipherDirection
	{
		encrypt = 0,
		decrypt = 1,
	}

	internal enum ShutdownMode
	{
		none = 0,
		graceful = 1,
		immediate = 2,
		forced = 3,
	}

	internal enum SftpStatusCode : uint
	{
		ok = 0u,
		eof = 1u,
		noSuchFile = 2u,
		permissionDenied = 3u,
		failure = 4u,
		badMessage = 5u,
		noConnection = 6u,
		connectionLost = 7u,
		operationUnsupported = 8u,
		invalidHandle = 9u,
		badHandle = 9u,
		noSuchPath = 10u,
		fileAlreadyExists = 11u,
		writeProtect = 12u,
		noMedia = 13u,
		noSpaceOnFileSystem = 14u,
	}

	internal enum ListenerState
	{
		stopped = 0,
		starting = 1,
		running = 2,
	}

	[Flags]
	internal enum AccessFlags
	{
		read = 1,
		write = 2,
		sharedList = 16,
		/// <summary>
		/// listMask = 48 = 16 | 32 and lockMask = 768 = 256 | 512. Each mask covers its shared bit
		/// plus one bit that has no member name, so masking with it isolates the whole two-bit
		/// field.
		/// </summary>
		listMask = 48,
		sharedLock = 256,
		lockMask = 768,
	}

	internal enum DataConnectionMode
	{
		automatic = 0,
		active = 1,
		passive = 2,
	}

	internal enum SftpPacketType
	{
		init = 1,
		version = 2,
		open = 3,
		close = 4,
		read = 5,
		write = 6,
		lstat = 7,
		fstat = 8,
		setStat = 9,
		fsetStat = 10,
		openDir = 11,
		readDir = 12,
		remove = 13,
		makeDir = 14,
		removeDir = 15,
		realPath = 16,
		stat = 17,
		rename = 18,
		readLink = 19,
		symLink = 20,
		link = 21,
		block = 22,
		unblock = 23,
		status = 101,
		handle = 102,
		data = 103,
		name = 104,
		attrs = 105,
		extended = 200,
		extendedReply = 201,
	}

	internal enum ProtocolKind
	{
		ftp = 0,
		sftp = 1,
	}

	internal enum SshDisconnectReason
	{
		hostNotAllowedToConnect = 1,
		protocolError = 2,
		keyExchangeFailed = 3,
		reserved = 4,
		macError = 5,
		compressionError = 6,
		serviceNotAvailable = 7,
		protocolVersionNotSupported = 8,
		hostKeyNotVerifiable = 9,
		connectionLost = 10,
		byApplication = 11,
		tooManyConnections = 12,
		authCancelledByUser = 13,
		noMoreAuthMethodsAvailable = 14,
		illegalUserName = 15,
	}

	[Flags]
	internal enum SftpOpenFlags : uint
	{
		read = 1u,
		write = 2u,
		append = 4u,
		create = 8u,
		truncate = 16u,
		exclusive = 32u,
		text = 64u,
		/// <summary>
		/// all = 127 is the OR of the seven flags above, 1 through 64.
		/// </summary>
		all = 127u,
	}
}
