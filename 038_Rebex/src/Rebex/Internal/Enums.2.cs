/*
 * Declares the enums and two small structs shared across the library. Plain enums hold fixed
 * numeric values, and [Flags] enums give each member its own bit, with some members defined as
 * unions of others. Values may be stored or combined numerically, so renumbering a member changes
 * how stored or combined values are read. An unset enum field holds 0, so where a member has value
 * 0, that member is the default.
 */
using System;

namespace Rebex.Internal
{
	internal enum ByteOrder
	{
		BigEndian = 0,
		LittleEndian = 1,
	}

	internal enum CompletionState
	{
		Pending = 0,
		Completed = 1,
		Failed = 2,
	}

	/// <summary>
	/// Each use is one bit. The first eight sit in one byte, with DigitalSignature at 128 and
	/// EncipherOnly at 1, and DecipherOnly takes the top bit of the next byte (32768), so any
	/// combination fits in 16 bits.
	/// </summary>
	[Flags]
	public enum KeyUses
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
	/// No member has value 0, so a default PrivateKeyFormat matches none of the named formats.
	/// </summary>
	public enum PrivateKeyFormat
	{
		Pkcs8 = 1,
		OpenSsh = 2,
		Putty = 3,
	}

	internal struct BlockRange
	{
		public int Start;
		public int Length;
		public int Offset;
		public int Count;
	}

	public enum ConnectionState
	{
		Idle = 0,
		Connecting = 1,
		Connected = 2,
		Authenticating = 3,
		Transferring = 4,
		Disconnecting = 5,
		Disconnected = 6,
		Failed = 7,
	}

	[Flags]
	internal enum ChainValidationMode
	{
		None = 0,
		AllowUnknownCa = 1,
		IgnoreTime = 2,
		IgnoreRevocation = 4,
	}

	internal enum FileOpenMode
	{
		CreateNew = 1,
		Create = 2,
		Open = 3,
		OpenOrCreate = 4,
		Truncate = 5,
	}

	internal enum ValidationProblem
	{
		NotTimeValid = 1,
		NotTimeNested = 2,
		Revoked = 3,
		NotSignatureValid = 4,
		NotValidForUsage = 5,
		UntrustedRoot = 6,
		RevocationStatusUnknown = 7,
		Cyclic = 8,
		InvalidExtension = 9,
		InvalidPolicyConstraints = 10,
		InvalidBasicConstraints = 11,
		InvalidNameConstraints = 12,
		HasNotSupportedNameConstraint = 13,
		HasNotDefinedNameConstraint = 14,
		HasNotPermittedNameConstraint = 15,
		HasExcludedNameConstraint = 16,
		PartialChain = 17,
		CtlNotTimeValid = 18,
		CtlNotSignatureValid = 19,
		CtlNotValidForUsage = 20,
		OfflineRevocation = 21,
		NoIssuanceChainPolicy = 22,
		ExplicitDistrust = 23,
		HasNotSupportedCriticalExtension = 24,
		HasWeakSignature = 25,
		UnknownCriticalExtension = 26,
		InvalidPathLength = 27,
	}

	public enum EncodingMode
	{
		Der = 0,
		Pem = 1,
	}

	[Flags]
	public enum StoreOpenFlags
	{
		ReadOnly = 1,
		ReadWrite = 2,
		OpenExisting = 16,
		IncludeArchived = 2048,
		Create = 65536,
	}

	internal enum FileKind
	{
		File = 0,
		Directory = 1,
		Link = 2,
	}

	public enum TextEncodingKind
	{
		None = 0,
		Hex = 1,
		Base64 = 2,
	}

	internal enum ReadState
	{
		Start = 0,
		Data = 1,
		End = 2,
	}

	[Flags]
	public enum ProtectionFlags
	{
		Sign = 1,
		Encrypt = 2,
	}

	public enum SignatureHashMode
	{
		Sha1 = 1,
		Sha256 = 2,
		Sha512 = 3,
	}

	public enum RsaPaddingMode
	{
		None = 0,
		Pkcs1 = 1,
		Oaep = 2,
		Pss = 3,
	}

	public enum KeyPart
	{
		Public = 1,
		Private = 2,
	}

	public enum CertificateChainEngine
	{
		Default = 0,
		Managed = 1,
		/// <summary>
		/// Passing false to Obsolete makes any use of Native a compiler warning rather than an
		/// error, so existing code that names it still builds.
		/// </summary>
		[Obsolete("CertificateChainEngine.Native has been deprecated. Use Rebex.Common.Native assembly instead.", false)]
		Native = 2,
		/// <summary>
		/// None is -1, outside the range of the other members, while Default holds 0 and is what an
		/// unset value reads as.
		/// </summary>
		None = -1,
	}

	[Flags]
	internal enum LookupFlags
	{
		Subject = 1,
		Issuer = 2,
		SerialNumber = 4,
		Thumbprint = 32,
		KeyId = 512,
		Email = 1024,
		/// <summary>
		/// All is the union of every member above: 1 + 2 + 4 + 32 + 512 + 1024 = 1575.
		/// </summary>
		All = 1575,
	}

	public enum CompressionLevel
	{
		None = 0,
		Fast = 1,
		Normal = 2,
		/// <summary>
		/// Best is 5, not 3, so the levels are not consecutive and a range check from Fast to Best
		/// must not assume every number in between is named.
		/// </summary>
		Best = 5,
	}

	[Flags]
	internal enum AlgorithmFlags
	{
		Aes = 1,
		TripleDes = 2,
		Des = 4,
		Rc2 = 8,
		ArcFour = 16,
		Blowfish = 32,
		Twofish = 64,
		ChaCha20 = 128,
		Md4 = 256,
		Md5 = 512,
		Sha1 = 1024,
		Sha224 = 2048,
		Sha256 = 4096,
		Sha384 = 8192,
		Sha512 = 16384,
		Rsa = 65536,
		Dsa = 131072,
		DiffieHellman = 262144,
		EcdsaNistP256 = 524288,
		EcdsaNistP384 = 1048576,
		EcdsaNistP521 = 2097152,
		Ed25519 = 4194304,
		Curve25519 = 8388608,
		Brainpool = 33554432,
		Secp256K1 = 67108864,
	}

	[Flags]
	internal enum ChainStatusFlags
	{
		Expired = 1,
		NotYetValid = 2,
		Revoked = 4,
		UntrustedRoot = 8,
		Informational = 16,
		InvalidUsage = 32,
		InvalidName = 64,
		/// <summary>
		/// Errors combines every flag except Informational: 1 + 2 + 4 + 8 + 32 + 64 = 111. A status
		/// masked with Errors is therefore nonzero only when some flag other than Informational is
		/// set.
		/// </summary>
		Errors = 111,
	}

	/// <summary>
	/// The enum is backed by long, leaving room beyond 32 bits. UseManaged and UseNative are
	/// separate bits, so a value can carry both at once.
	/// </summary>
	[Flags]
	public enum CryptoOptions : long
	{
		None = 0L,
		DisableAesNi = 1L,
		DisableShaExtensions = 2L,
		DisableAvx = 4L,
		UseManaged = 8L,
		UseNative = 16L,
	}

	public enum StoreLocationKind
	{
		CurrentUser = 1,
		LocalMachine = 2,
		Service = 3,
		Users = 4,
	}

	public enum PriorityLevel
	{
		/// <summary>
		/// Undefined is -1, so every named priority, from Lowest at 0 upward, compares greater than
		/// it.
		/// </summary>
		Undefined = -1,
		Lowest = 0,
		Low = 1,
		High = 2,
		Highest = 3,
	}

	internal enum TransferDirection
	{
		Inbound = 1,
		Outbound = 2,
	}

	public enum KeyAlgorithmKind
	{
		Unsupported = 0,
		Rsa = 1,
		Dsa = 2,
		DiffieHellman = 3,
		Ecdsa = 4,
		EdDsa = 5,
	}

	public enum SignatureKind
	{
		Unknown = -1,
		None = 0,
		Rsa = 1,
		Dsa = 2,
		Ecdsa = 3,
		Ed25519 = 5,
		Ed448 = 6,
	}

	public enum RevocationMode
	{
		None = 0,
		Offline = 1,
		Online = 2,
		Cached = 4,
	}

	[Flags]
	public enum ValidationOptions
	{
		None = 0,
		IgnoreNotTimeValid = 1,
		IgnoreCtlNotTimeValid = 2,
		IgnoreNotTimeNested = 4,
		/// <summary>
		/// IgnoreAllTimeProblems is 1 | 2 | 4, the three time-related ignores above.
		/// </summary>
		IgnoreAllTimeProblems = 7,
		IgnoreInvalidBasicConstraints = 8,
		AllowUnknownCa = 16,
		IgnoreWrongUsage = 32,
		IgnoreInvalidPolicy = 128,
		IgnoreEndRevocationUnknown = 256,
		IgnoreCtlSignerRevocationUnknown = 512,
		IgnoreCaRevocationUnknown = 1024,
		IgnoreRootRevocationUnknown = 2048,
		/// <summary>
		/// IgnoreAllRevocationUnknown is 256 + 512 + 1024 + 2048 = 3840, covering the four
		/// revocation-unknown ignores.
		/// </summary>
		IgnoreAllRevocationUnknown = 3840,
		/// <summary>
		/// Skips the check of the server name against the leaf certificate's names (przdo.zledm).
		/// </summary>
		IgnoreServerNameMismatch = 4096,
		AllowTestRoot = 32768,
		TrustTestRoot = 16384,
		UseCacheOnly = 268435456,
		SkipRevocationCheck = 536870912,
		IgnoreTimeCheck = 1073741824,
		UseOnlineRevocation = 134217728,
		OfflineRevocationOnly = 268435456,
	}

	internal enum TriState
	{
		/// <summary>
		/// Unknown is 0, so a fresh TriState field starts as neither False nor True.
		/// </summary>
		Unknown = 0,
		False = 1,
		True = 2,
	}

	public enum LineEnding
	{
		Default = 0,
		Unix = 1,
		Windows = 2,
	}

	internal enum StreamMode
	{
		None = 0,
		Read = 1,
		Write = 2,
		ReadWrite = 3,
	}

	[Flags]
	internal enum FileAccessFlags
	{
		Read = 1,
		Write = 2,
		ReadWrite = 3,
	}

	internal enum AsyncState
	{
		Idle = 0,
		Running = 1,
		Finished = 2,
	}

	/// <summary>
	/// Attached is 0 and therefore the default value, while Detached is 16 rather than 1.
	/// </summary>
	public enum SignatureMode
	{
		Detached = 16,
		Attached = 0,
	}

	internal enum KeyStorageKind
	{
		Memory = 1,
		Container = 2,
		Device = 3,
	}

	public enum CacheMode
	{
		Default = 0,
		Enabled = 1,
		Disabled = 2,
	}

	/// <summary>
	/// ExtensionFlags names only None, but as a long-backed enum a variable of this type can still
	/// hold any other bit pattern.
	/// </summary>
	[Flags]
	public enum ExtensionFlags : long
	{
		None = 0L,
	}

	public enum ProtocolVersion
	{
		Version1 = 1,
		Version2 = 2,
		Version3 = 3,
		Version4 = 4,
		Version5 = 5,
	}

	[Flags]
	public enum ServerCapabilities : long
	{
		Compression = 1L,
		Encryption = 2L,
		Signing = 4L,
		Resume = 8L,
		Streaming = 16L,
		Extensions = 32L,
		Locking = 64L,
	}

	internal enum WaitMode
	{
		Blocking = 0,
		NonBlocking = 1,
	}

	internal struct NameEntry
	{
		public string Name;
		public bool IsCritical;
	}

	public enum DigestKind
	{
		None = 0,
		Md5 = 1,
		Sha1 = 2,
		Sha256 = 3,
		Sha384 = 4,
		Sha512 = 5,
	}

	internal enum MessageFlags
	{
		Open = 1,
		Read = 2,
		Write = 4,
		Append = 8,
		Create = 16,
		Truncate = 32,
		Exclusive = 64,
		Text = 128,
		Binary = 256,
		Lock = 512,
		Unlock = 1024,
		Delete = 2048,
		Rename = 4096,
		List = 8192,
		Stat = 16384,
		SetStat = 32768,
		Link = 65536,
		Symlink = 131072,
		ReadGroup = 15728816,
		WriteGroup = 251658296,
		/// <summary>
		/// All is int.MaxValue, with every non-sign bit set. This enum has no [Flags] attribute
		/// even though its single-operation members are powers of two.
		/// </summary>
		All = 2147483647,
	}

	public enum TransportKind
	{
		Tcp = 1,
		Tls = 2,
		Ssh = 3,
		Proxy = 4,
	}

	internal enum ParserState
	{
		Start = 0,
		Content = 1,
		End = 2,
	}

	internal enum MarkerKind : byte
	{
		None = 0,
		Start = 1,
		End = 2,
	}

	public enum CurveKind
	{
		NistP256 = 1,
		NistP384 = 2,
		NistP521 = 3,
		BrainpoolP256R1 = 4,
		BrainpoolP384R1 = 5,
		BrainpoolP512R1 = 6,
		Secp256K1 = 7,
		Curve25519 = 8,
		Ed25519 = 9,
		Curve448 = 10,
		Ed448 = 11,
		Secp192R1 = 12,
		Secp224R1 = 13,
		Secp160R1 = 14,
		Secp192K1 = 15,
		Secp224K1 = 16,
		BrainpoolP160R1 = 17,
		BrainpoolP192R1 = 18,
		BrainpoolP224R1 = 19,
	}

	[Flags]
	internal enum ParseFlags
	{
		None = 0,
		Strict = 1,
	}

	[Flags]
	public enum NodeKinds
	{
		None = 0,
		Element = 2,
		Attribute = 4,
		Text = 8,
		/// <summary>
		/// All is -1, every bit set, so it matches any flag, including undeclared ones. No member
		/// uses bit 1.
		/// </summary>
		All = -1,
	}

	internal enum TimeoutMode
	{
		None = 0,
		Idle = 1,
		Total = 2,
	}

	public enum PublicKeyFormat
	{
		Default = 0,
		Ssh = 1,
		Pkcs1 = 2,
		X509 = 4,
	}

	/// <summary>
	/// Each revision puts 1 in the high byte and the revision number in the low byte; for example,
	/// Revision3 is 259 = 0x0103. None is 0.
	/// </summary>
	internal enum ProtocolRevision : ushort
	{
		None = 0,
		Revision0 = 256,
		Revision1 = 257,
		Revision2 = 258,
		Revision3 = 259,
		Revision4 = 260,
	}

	internal enum ResultKind
	{
		Success = 0,
		Failure = 1,
		Pending = 2,
	}

	internal enum FieldType
	{
		None = 0,
		Byte = 1,
		Boolean = 2,
		Int16 = 3,
		UInt16 = 4,
		Int32 = 5,
		UInt32 = 6,
		Int64 = 7,
		UInt64 = 8,
		Single = 9,
		Double = 10,
		String = 11,
		Binary = 12,
		DateTime = 13,
		Guid = 14,
		Array = 15,
	}

	internal enum ProcessingRole
	{
		Client = 1,
		Server = 2,
	}

	internal enum Asn1Tag
	{
		/// <summary>
		/// The class selectors are negative so they can never equal a universal tag number. The
		/// positive members are the ASN.1 universal tag numbers, and Utf8String is listed last but
		/// numbered 12, between Enumerated and Sequence.
		/// </summary>
		ContextSpecific = -4,
		Application = -3,
		Private = -2,
		Any = -1,
		Boolean = 1,
		Integer = 2,
		BitString = 3,
		OctetString = 4,
		Null = 5,
		ObjectIdentifier = 6,
		Enumerated = 10,
		Sequence = 16,
		Set = 17,
		PrintableString = 19,
		T61String = 20,
		IA5String = 22,
		UtcTime = 23,
		GeneralizedTime = 24,
		GraphicString = 25,
		VisibleString = 26,
		GeneralString = 27,
		UniversalString = 28,
		BmpString = 30,
		Utf8String = 12,
	}

	public enum HashAlgorithmKind
	{
		None = 0,
		Md4 = 1,
		Md5 = 2,
		Sha1 = 3,
		Sha224 = 4,
		Sha256 = 5,
		Sha384 = 6,
		Sha512 = 7,
		Md5Sha1 = 8,
		Sha3 = 9,
	}

	public enum BooleanOption
	{
		Off = 0,
		On = 1,
	}

	[Flags]
	internal enum CompletionFlags
	{
		None = 0,
		Done = 1,
		/// <summary>
		/// DoneWithData (3) and DoneWithError (5) both include the Done bit, so a test for Done is
		/// true in all three finished cases.
		/// </summary>
		DoneWithData = 3,
		DoneWithError = 5,
	}

	public enum LogLevel
	{
		Verbose = 10,
		Debug = 20,
		Info = 30,
		Error = 40,
		/// <summary>
		/// Off is int.MaxValue, higher than every other level. The named levels are spaced ten
		/// apart.
		/// </summary>
		Off = 2147483647,
	}

	internal enum RecordState : byte
	{
		None = 0,
		Header = 1,
		Body = 2,
	}

	[Flags]
	public enum SecurityFeatures : long
	{
		None = 0L,
		Signing = 1L,
		Encryption = 2L,
		Compression = 4L,
		Renegotiation = 8L,
		SessionResumption = 16L,
		ExtendedMasterSecret = 32L,
		EncryptThenMac = 64L,
	}

	public enum ProviderKind
	{
		Default = 0,
		Managed = 1,
		Native = 2,
	}

	internal enum FileSeekOrigin
	{
		Begin = 0,
		Current = 1,
		End = 2,
	}

	internal enum AlertLevel
	{
		None = 0,
		Low = 1,
		Medium = 3,
		High = 4,
		Critical = 5,
		Fatal = 6,
		All = 15,
	}

	/// <summary>
	/// Three bits per class: owner uses 1 to 4, group uses 8 to 32, and others use 64 and 128.
	/// </summary>
	public enum PermissionFlags
	{
		OwnerRead = 1,
		OwnerWrite = 2,
		OwnerExecute = 4,
		GroupRead = 8,
		GroupWrite = 16,
		GroupExecute = 32,
		OthersRead = 64,
		OthersWrite = 128,
	}

	public enum SortOrder
	{
		Ascending = 0,
		Descending = 1,
	}

	public enum KeyStrength
	{
		Low = 1,
		Medium = 2,
		High = 3,
	}

	internal enum BufferState
	{
		Empty = 0,
		Partial = 1,
		Full = 2,
	}
}
