/*
 * Defines the enumerations used across the internal layer: proxy, protocol, file, key, hash,
 * logging and node-tree options. Members of [Flags] enums are single bits that callers combine
 * with | and test with &, and several such enums also name combinations whose values are sums of
 * other members. Enums without [Flags] are compared by value, even where their numbers happen to
 * share bits. Where no member is 0, a zeroed field or default(T) holds a value with no name.
 */
using System;

namespace Rebex.Common.Internal
{
	/// <summary>
	/// No member is 0, so a zeroed ProxyKind field matches none of these kinds.
	/// </summary>
	public enum ProxyKind : int
	{
		Socks4 = 1,
		Socks4a = 2,
		Socks5 = 3,
		HttpConnect = 4,
		Http = 5,
	}

	/// <summary>
	/// Unknown is -1 and None is 0, so Low, Normal and High compare in rising order above both.
	/// </summary>
	public enum ChannelPriority : int
	{
		Unknown = -1,
		None = 0,
		Low = 1,
		Normal = 2,
		High = 3,
	}

	/// <summary>
	/// The ushort packs the major number in the high byte and the minor number in the low byte,
	/// e.g. Version12 = 258 = 0x0102 and Version14 = 0x0104.
	/// </summary>
	internal enum ProtocolVersion : ushort
	{
		None = 0,
		Version10 = 256,
		Version11 = 257,
		Version12 = 258,
		Version13 = 259,
		Version14 = 260,
	}

	internal enum FileOpenMode : int
	{
		Open = 1,
		Create = 2,
		OpenOrCreate = 3,
		CreateNew = 4,
		Append = 5,
	}

	/// <summary>
	/// Disconnected is 0, so a new or zeroed field starts out disconnected.
	/// </summary>
	internal enum ConnectionState : int
	{
		Disconnected = 0,
		Connecting = 1,
		Connected = 2,
	}

	internal enum ByteOrder : int
	{
		Unspecified = 0,
		BigEndian = 1,
		LittleEndian = 2,
	}

	/// <summary>
	/// Only None is named, so any other bit set in a value prints as a plain number.
	/// </summary>
	[Flags]
	public enum ExtendedOptions : long
	{
		None = 0L,
	}

	/// <summary>
	/// Any (3) equals Signing | Encryption numerically, even though this enum has no [Flags]
	/// attribute.
	/// </summary>
	public enum KeyUsageKind : int
	{
		Signing = 1,
		Encryption = 2,
		Any = 3,
	}

	/// <summary>
	/// Each member is its own bit, e.g. SkipTimeCheck | SkipRevocationCheck = 3 and adding
	/// AllowUnknownAuthority gives 2051.
	/// </summary>
	[Flags]
	public enum VerificationFlags : int
	{
		SkipTimeCheck = 1,
		SkipRevocationCheck = 2,
		SkipUsageCheck = 16,
		AllowUnknownAuthority = 2048,
		AllowWeakAlgorithms = 65536,
	}

	internal enum OperationState : int
	{
		Idle = 0,
		Running = 1,
		Completed = 2,
		Failed = 3,
	}

	/// <summary>
	/// Not [Flags]: Encrypted (6) and Signed (7) share bits with Binary (2) and Compressed (4), so
	/// (kind &amp; Compressed) != 0 is also true for Encrypted and Signed; compare with == instead.
	/// </summary>
	internal enum ContentKind : int
	{
		None = 0,
		Text = 1,
		Binary = 2,
		Compressed = 4,
		Encrypted = 6,
		Signed = 7,
	}

	internal enum LineEnding : int
	{
		None = 0,
		Lf = 1,
		CrLf = 2,
	}

	internal enum PaddingKind : byte
	{
		None = 0,
		Zeros = 1,
		Pkcs7 = 2,
	}

	[Flags]
	internal enum HandleOptions : int
	{
		None = 0,
		Inheritable = 1,
	}

	public enum EndpointRole : int
	{
		Client = 0,
		Server = 1,
	}

	internal enum KeyFormat : int
	{
		Raw = 0,
		Pkcs8 = 1,
		OpenSsh = 2,
	}

	internal enum RecordKind : int
	{
		None = 0,
		Start = 1,
		Data = 3,
		End = 4,
		Error = 5,
		Abort = 6,
		Unknown = 15,
	}

	/// <summary>
	/// The values follow the byte layout of the X.509 key usage bit string: DigitalSignature is the
	/// top bit of the first byte (128), EncipherOnly is its lowest bit (1) and DecipherOnly is the
	/// top bit of the second byte (32768).
	/// </summary>
	[Flags]
	public enum KeyUsageFlags : int
	{
		DigitalSignature = 128,
		NonRepudiation = 64,
		KeyEncipherment = 32,
		DataEncipherment = 16,
		KeyAgreement = 8,
		KeyCertSign = 4,
		CrlSign = 2,
		EncipherOnly = 1,
		DecipherOnly = 32768,
	}

	internal enum ResultStatus : int
	{
		Success = 0,
		Failure = 1,
		Pending = 2,
	}

	[Flags]
	internal enum ProtocolFeatures : int
	{
		Compression = 1,
		Encryption = 2,
		Authentication = 4,
		Keepalive = 32,
		Extensions = 512,
		Negotiation = 1024,
		/// <summary>
		/// All = 1575 = 1+2+4+32+512+1024, the union of every member above.
		/// </summary>
		All = 1575,
	}

	public enum SecurityLevel : int
	{
		None = 0,
		Low = 1,
		Medium = 2,
		High = 3,
		VeryHigh = 4,
		Maximum = 5,
	}

	public enum TransferState : int
	{
		None = 0,
		Starting = 1,
		Resolving = 2,
		Connecting = 3,
		Authenticating = 4,
		Transferring = 5,
		Pausing = 6,
		Resuming = 7,
		Completing = 8,
		Finished = 9,
	}

	internal enum WaitResult : int
	{
		None = 0,
		Signaled = 1,
		Timeout = 2,
		Cancelled = 3,
		Error = 4,
	}

	internal enum ChannelDirection : int
	{
		Read = 1,
		Write = 2,
	}

	/// <summary>
	/// The levels are spaced by 10 and Off is int.MaxValue, so Off sorts above every other level.
	/// </summary>
	public enum LogLevel : int
	{
		Verbose = 10,
		Debug = 20,
		Info = 30,
		Error = 40,
		Off = 2147483647,
	}

	internal enum ErrorCode : int
	{
		InvalidArgument = 1,
		InvalidState = 2,
		NotSupported = 3,
		NotFound = 4,
		AlreadyExists = 5,
		AccessDenied = 6,
		Timeout = 7,
		Cancelled = 8,
		ConnectionClosed = 9,
		ConnectionFailed = 10,
		ProtocolError = 11,
		InvalidData = 12,
		InvalidKey = 13,
		InvalidSignature = 14,
		CertificateError = 15,
		UnknownAlgorithm = 16,
		BufferTooSmall = 17,
		IoError = 18,
		OutOfResources = 19,
		Unexpected = 20,
	}

	internal enum CodecKind : int
	{
		Deflate = 1,
		Zlib = 2,
		GZip = 3,
	}

	internal enum CompletionMode : int
	{
		Synchronous = 1,
		Asynchronous = 2,
	}

	public enum TraceCategory : int
	{
		None = 0,
		Connection = 1,
		Authentication = 2,
		KeyExchange = 3,
		Encryption = 4,
		Compression = 5,
		Transfer = 6,
		Other = 7,
	}

	public enum CaseSensitivity : int
	{
		Sensitive = 0,
		Insensitive = 1,
	}

	[Flags]
	public enum FileItemAttributes : int
	{
		None = 0,
		ReadOnly = 1,
		Hidden = 2,
		SystemFile = 4,
		/// <summary>
		/// Standard = 7 = ReadOnly | Hidden | SystemFile.
		/// </summary>
		Standard = 7,
		Directory = 8,
		Archive = 16,
		Device = 32,
		Temporary = 128,
		SparseFile = 256,
		ReparsePoint = 512,
		Compressed = 1024,
		Offline = 2048,
		/// <summary>
		/// StorageMask = 3840 = 256+512+1024+2048, so attributes &amp; StorageMask keeps only
		/// SparseFile, ReparsePoint, Compressed and Offline.
		/// </summary>
		StorageMask = 3840,
		IntegrityStream = 32768,
		Encrypted = 16384,
		Virtual = 268435456,
		Pinned = 536870912,
		Unpinned = 1073741824,
		RecallOnOpen = 134217728,
		Link = 268435456,
	}

	public enum RenegotiationMode : int
	{
		None = 0,
		Allowed = 1,
		Required = 2,
	}

	internal enum SshMessageKind : int
	{
		Disconnect = 1,
		Ignore = 2,
		Unimplemented = 3,
		Debug = 4,
		ServiceRequest = 5,
		ServiceAccept = 6,
		ExtInfo = 7,
		NewCompress = 8,
		KexInit = 9,
		NewKeys = 10,
		KexDhInit = 11,
		KexDhReply = 12,
		UserauthRequest = 13,
		UserauthFailure = 14,
		UserauthSuccess = 15,
		UserauthBanner = 16,
		GlobalRequest = 17,
		RequestSuccess = 18,
		RequestFailure = 19,
		ChannelOpen = 20,
		ChannelOpenConfirmation = 21,
		ChannelOpenFailure = 22,
		ChannelWindowAdjust = 23,
		ChannelData = 24,
		ChannelExtendedData = 25,
		ChannelEof = 26,
		ChannelClose = 27,
	}

	public enum ShutdownMode : int
	{
		None = 0,
		Graceful = 1,
		Immediate = 2,
		Abort = 3,
	}

	public enum BlockSizeMode : int
	{
		Extended = 16,
		Default = 0,
	}

	[Flags]
	internal enum FileAccessMode : int
	{
		Read = 1,
		Write = 2,
		/// <summary>
		/// ReadWrite = Read | Write (1 | 2).
		/// </summary>
		ReadWrite = 3,
	}

	internal enum ParserState : int
	{
		Start = 0,
		Header = 1,
		Length = 2,
		Type = 3,
		Flags = 4,
		Identifier = 5,
		Payload = 6,
		Padding = 7,
		Mac = 8,
		Trailer = 9,
		Extension = 10,
		Checksum = 11,
		Complete = 12,
		Error = 13,
		Skipping = 14,
		Finished = 15,
	}

	/// <summary>
	/// The values are single bits, but without [Flags] a combination such as Cbc | Ctr (3) prints
	/// as a number.
	/// </summary>
	public enum CipherModes : int
	{
		Cbc = 1,
		Ctr = 2,
		Gcm = 4,
		Ccm = 8,
		Ecb = 16,
		Cfb = 32,
		Ofb = 64,
		Stream = 128,
	}

	[Flags]
	internal enum OpenFlags : int
	{
		Read = 1,
		Write = 2,
		Append = 4,
		Create = 8,
		Truncate = 16,
		Exclusive = 32,
		Text = 64,
		Binary = 128,
		Shared = 256,
		Locked = 512,
		Temporary = 1024,
		Async = 32768,
		/// <summary>
		/// Named combinations: ReadExclusive = Read|Exclusive (1+32 = 33), ReadText = Read|Text
		/// (1+64 = 65), ReadExclusiveText = Read|Exclusive|Text (97) and ReadTextBinary =
		/// Read|Text|Binary (1+64+128 = 193).
		/// </summary>
		ReadExclusive = 33,
		ReadText = 65,
		ReadExclusiveText = 97,
		ReadTextBinary = 193,
		WriteNew = 1052,
	}

	public enum KeyAgreementKind : int
	{
		None = 0,
		Classic = 1,
		Elliptic = 2,
	}

	internal enum KeyBlobMagic : int
	{
		None = 0,
		Ecs = 1162040064,
		Eck = 1162038016,
		EcdPublic = 1162036304,
		EcdPrivate = 1162036310,
		EckPublic = 1162038096,
		EckPrivate = 1162038102,
		Ecd = 1162036224,
		EckShort = 4539211,
	}

	public enum HashAlgorithmKind : int
	{
		Md4 = 1,
		Md5 = 2,
		Sha1 = 3,
		Sha224 = 4,
		Sha256 = 5,
		Sha384 = 6,
		Sha512 = 7,
		Sha512_224 = 8,
		Sha512_256 = 9,
		Sha3_224 = 10,
		Sha3_256 = 11,
		Sha3_384 = 12,
		Sha3_512 = 13,
		Shake128 = 14,
		Shake256 = 15,
		Ripemd160 = 16,
		Whirlpool = 17,
		Gost = 18,
		Sm3 = 19,
	}

	public enum AuthenticationMethod : int
	{
		Password = 1,
		PublicKey = 2,
		KeyboardInteractive = 3,
		Gssapi = 4,
	}

	public enum StoreScope : int
	{
		CurrentUser = 1,
		LocalMachine = 2,
	}

	internal enum SignatureEncoding : int
	{
		Raw = 0,
		Der = 1,
		Ssh = 2,
	}

	public enum KeyTypeId : int
	{
		Unknown = -1,
		None = 0,
		Rsa = 1,
		Dsa = 2,
		Ecdsa = 3,
		Ed25519 = 5,
		Ed448 = 6,
	}

	public enum SigningMode : int
	{
		Detached = 0,
		Enveloped = 1,
	}

	public enum ResolveMode : int
	{
		Default = 1,
		Ipv4 = 2,
		Ipv6 = 3,
		Both = 4,
	}

	/// <summary>
	/// Sync (3) and Finish (5) both contain the Partial bit, so HasFlag(Partial) is true for all
	/// three non-None values and cannot tell them apart; test for Sync or Finish first.
	/// </summary>
	[Flags]
	internal enum FlushMode : int
	{
		None = 0,
		Partial = 1,
		Sync = 3,
		Finish = 5,
	}

	public enum ShareMode : int
	{
		None = 0,
		Read = 1,
		Write = 2,
		Delete = 4,
	}

	internal enum SeekMode : int
	{
		Begin = 0,
		Current = 1,
		End = 2,
	}

	public enum EncodingKind : int
	{
		Default = 0,
		Ascii = 1,
		Utf8 = 2,
	}

	[Flags]
	internal enum ProtocolOptions : int
	{
		AllowLegacy = 1,
		AllowWeak = 2,
		AllowExperimental = 4,
		RequireStrict = 8,
		Reserved = 16,
		SendEmpty = 32,
		Verify = 64,
		/// <summary>
		/// Default = 111 = 1+2+4+8+32+64, which is every member except Reserved (16).
		/// </summary>
		Default = 111,
	}

	[Flags]
	public enum ServerCapabilities : long
	{
		None = 0L,
		Resume = 1L,
		Compression = 2L,
		Checksum = 4L,
		Unicode = 8L,
		Streaming = 16L,
	}

	public enum CertificateChainEngine : int
	{
		Auto = 0,
		Managed = 1,
		/// <summary>
		/// The false argument to Obsolete makes any use of Native a compiler warning, not an error.
		/// </summary>
		[Obsolete("CertificateChainEngine.Native has been deprecated. Use Rebex.Common.Native assembly instead.", false)]
		Native = 2,
		Custom = -1,
	}

	public enum ValidationStatus : int
	{
		Unknown = 0,
		Valid = 1,
		Expired = 2,
		Revoked = 3,
		Untrusted = 4,
		Invalid = 5,
	}

	[Flags]
	public enum NodeKinds : int
	{
		None = 0,
		Containers = 2,
		Leaves = 4,
		Links = 8,
		/// <summary>
		/// All is -1, with every bit set, so it matches any kind, including bits no member names;
		/// INodeTree.GetChildren uses it as its default.
		/// </summary>
		All = -1,
	}

	/// <summary>
	/// Same values as the public KeyUsageFlags, so a cast between the two keeps each bit in place.
	/// </summary>
	[Flags]
	internal enum KeyUsageBits : int
	{
		DigitalSignature = 128,
		NonRepudiation = 64,
		KeyEncipherment = 32,
		DataEncipherment = 16,
		KeyAgreement = 8,
		KeyCertSign = 4,
		CrlSign = 2,
		EncipherOnly = 1,
		DecipherOnly = 32768,
	}

	/// <summary>
	/// Unset is 0, so a zeroed field reads as Unset rather than False, which keeps "not given"
	/// apart from an explicit False.
	/// </summary>
	internal enum OptionalFlag : byte
	{
		Unset = 0,
		False = 1,
		True = 2,
	}

	public enum CompressionLevel : int
	{
		None = 0,
		Fastest = 1,
		Fast = 2,
		Normal = 5,
	}

	internal enum ScanMode : int
	{
		Forward = 0,
		Backward = 1,
	}

	public enum TimeZoneMode : int
	{
		Local = 0,
		Utc = 1,
	}

	/// <summary>
	/// None is -1, so a zeroed LockKind field holds 0, which names no member.
	/// </summary>
	internal enum LockKind : int
	{
		None = -1,
		Shared = 1,
		Exclusive = 2,
	}

	[Flags]
	public enum Direction : int
	{
		Inbound = 1,
		Outbound = 2,
		/// <summary>
		/// Both = 3 = Inbound | Outbound.
		/// </summary>
		Both = 3,
	}

	internal enum ReadMode : int
	{
		Blocking = 0,
		NonBlocking = 1,
	}

	public enum PathFormat : int
	{
		Native = 0,
		Unix = 1,
	}

	/// <summary>
	/// There is no zero member; the value 0 means no option is set.
	/// </summary>
	[Flags]
	public enum SessionOptions : long
	{
		SessionResumption = 1L,
		Renegotiation = 2L,
		ExtendedMasterSecret = 4L,
		ServerNameIndication = 8L,
	}

	internal enum ParseResult : int
	{
		Incomplete = 0,
		Complete = 1,
		Invalid = 2,
	}

	/// <summary>
	/// Bit values without [Flags]: IncludePrivateKey | Encrypt = 5 is a valid value with no name.
	/// </summary>
	public enum ExportOptions : int
	{
		None = 0,
		IncludePrivateKey = 1,
		IncludeChain = 2,
		Encrypt = 4,
	}

	[Flags]
	public enum SecurityFeatures : long
	{
		Encryption = 1L,
		Integrity = 2L,
		Compression = 4L,
		Authentication = 8L,
		KeyExchange = 16L,
		Signature = 32L,
		Certificate = 64L,
	}

	public enum CredentialKind : int
	{
		Password = 1,
		Key = 2,
		Certificate = 3,
	}

	/// <summary>
	/// There is no [Flags] attribute although the low members are single bits; All is int.MaxValue,
	/// which sets every bit except the sign bit.
	/// </summary>
	internal enum CapabilityFlags : int
	{
		Open = 1,
		Close = 2,
		Read = 4,
		Write = 8,
		Seek = 16,
		Flush = 32,
		Lock = 64,
		Unlock = 128,
		Stat = 256,
		SetStat = 512,
		List = 1024,
		MakeDir = 2048,
		RemoveDir = 4096,
		Remove = 8192,
		Rename = 16384,
		Link = 32768,
		ReadLink = 65536,
		Symlink = 131072,
		BasicSet = 15728816,
		ExtendedSet = 251658296,
		All = 2147483647,
	}

	public enum TransferDirection : int
	{
		Upload = 0,
		Download = 1,
	}
}
