/*
 * Gives names to states, modes, wire codes and bit sets. Most are plain named values without
 * [Flags]. The [Flags] sets are bit sets whose members combine with | and are tested with &. Some
 * sets also carry predefined combinations, each equal to the OR of the single bits it covers. A
 * few use ushort or byte instead of int as the underlying type.
 */
using System;

namespace Rebex.Internal
{
	/// <summary>
	/// Numbering starts at 1, so a zero-initialised field holds no named format. ResultCode and
	/// PaddingScheme are alike in this.
	/// </summary>
	internal enum CompressionFormat : int
	{
		Deflate = 1,
		Zlib = 2,
		Gzip = 3,
	}

	internal enum NegotiationState : int
	{
		None = 0,
		Pending = 1,
		Completed = 2,
	}

	internal enum ValidationOutcome : int
	{
		Unknown = 0,
		Valid = 1,
		Invalid = 2,
	}

	/// <summary>
	/// No member is defined for 32768 or 16777216. A value with either bit set still works with
	/// &amp; and |, but ToString prints the whole number.
	/// </summary>
	[Flags]
	internal enum ExtendedOptions : int
	{
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit3 = 8,
		Bit4 = 16,
		Bit5 = 32,
		Bit6 = 64,
		Bit7 = 128,
		Bit8 = 256,
		Bit9 = 512,
		Bit10 = 1024,
		Bit11 = 2048,
		Bit12 = 4096,
		Bit13 = 8192,
		Bit14 = 16384,
		Bit16 = 65536,
		Bit17 = 131072,
		Bit18 = 262144,
		Bit19 = 524288,
		Bit20 = 1048576,
		Bit21 = 2097152,
		Bit22 = 4194304,
		Bit23 = 8388608,
		Bit25 = 33554432,
		Bit26 = 67108864,
	}

	[Flags]
	internal enum ProtocolFeatures : int
	{
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit3 = 8,
		Bit4 = 16,
		Bit5 = 32,
		Bit6 = 64,
		/// <summary>
		/// 111 = Bit0|Bit1|Bit2|Bit3|Bit5|Bit6, so Bit4 (16) is left out.
		/// </summary>
		DefaultSet = 111,
	}

	[Flags]
	internal enum KeyUsageBits : int
	{
		/// <summary>
		/// DigitalSignature through EncipherOnly take bits 7 down to 0, and DecipherOnly alone sits
		/// at bit 15.
		/// </summary>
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

	internal enum ConnectionPhase : int
	{
		Initial = 0,
		Handshake = 1,
		Established = 2,
		Closed = 3,
	}

	[Flags]
	internal enum ParseOptions : int
	{
		None = 0,
		Strict = 1,
	}

	/// <summary>
	/// 256 to 260 are the TLS named-group codes for these finite-field groups, and the ushort base
	/// matches that 16-bit code.
	/// </summary>
	internal enum FfdheGroup : ushort
	{
		None = 0,
		Ffdhe2048 = 256,
		Ffdhe3072 = 257,
		Ffdhe4096 = 258,
		Ffdhe6144 = 259,
		Ffdhe8192 = 260,
	}

	/// <summary>
	/// The values equal SeekOrigin's Begin, Current and End, so a cast between the two keeps its
	/// meaning.
	/// </summary>
	internal enum SeekPosition : int
	{
		Begin = 0,
		Current = 1,
		End = 2,
	}

	[Flags]
	internal enum CapabilityFlags : int
	{
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit3 = 8,
		Bit4 = 16,
		Bit5 = 32,
		Bit6 = 64,
		Bit7 = 128,
		Bit8 = 256,
		Bit9 = 512,
		Bit10 = 1024,
		Bit15 = 32768,
		/// <summary>
		/// 33 = Bit0|Bit5, 97 = Bit0|Bit5|Bit6, 193 = Bit0|Bit6|Bit7, and 1052 =
		/// Bit2|Bit3|Bit4|Bit10.
		/// </summary>
		Bit0And5 = 33,
		Bit0And6 = 65,
		Bit0And5And6 = 97,
		Bit0And6And7 = 193,
		Bit2To4And10 = 1052,
	}

	internal enum EndpointRole : int
	{
		Undefined = 0,
		Client = 1,
		Server = 2,
	}

	/// <summary>
	/// This enum has no [Flags]. HighMask covers bits 4, 5, 7 and 20–23, and WideMask covers bits
	/// 3–5 and 24–27, both reaching past the named bits. Maximum is int.MaxValue.
	/// </summary>
	internal enum StatusMask : int
	{
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit3 = 8,
		Bit4 = 16,
		Bit5 = 32,
		Bit6 = 64,
		Bit7 = 128,
		Bit8 = 256,
		Bit9 = 512,
		Bit10 = 1024,
		Bit11 = 2048,
		Bit12 = 4096,
		Bit13 = 8192,
		Bit14 = 16384,
		Bit15 = 32768,
		Bit16 = 65536,
		Bit17 = 131072,
		HighMask = 15728816,
		WideMask = 251658296,
		Maximum = 2147483647,
	}

	[Flags]
	internal enum AccessFlags : int
	{
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit5 = 32,
		Bit9 = 512,
		Bit10 = 1024,
		/// <summary>
		/// 1575 is the OR of every named bit.
		/// </summary>
		All = 1575,
	}

	/// <summary>
	/// This is not a flag set, so 6 and 7 are values of their own and not Link combined with other
	/// bits.
	/// </summary>
	internal enum EntryKind : int
	{
		None = 0,
		File = 1,
		Directory = 2,
		Link = 4,
		Device = 6,
		Socket = 7,
	}

	internal enum ResultCode : int
	{
		Code1 = 1,
		Code2 = 2,
		Code3 = 3,
		Code4 = 4,
		Code5 = 5,
		Code6 = 6,
		Code7 = 7,
		Code8 = 8,
		Code9 = 9,
		Code10 = 10,
		Code11 = 11,
		Code12 = 12,
		Code13 = 13,
		Code14 = 14,
		Code15 = 15,
		Code16 = 16,
		Code17 = 17,
		Code18 = 18,
		Code19 = 19,
		Code20 = 20,
	}

	internal enum KeyUsageMode : int
	{
		None = 0,
		Sign = 1,
		Encrypt = 2,
	}

	internal enum LineEndingMode : int
	{
		None = 0,
		Lf = 1,
		CrLf = 2,
	}

	internal enum ToggleState : int
	{
		Off = 0,
		On = 1,
	}

	internal enum DataDirection : int
	{
		Inbound = 0,
		Outbound = 1,
	}

	internal enum ShutdownMode : int
	{
		None = 0,
		Graceful = 1,
		Abortive = 2,
	}

	internal enum CompressionHint : byte
	{
		None = 0,
		Fast = 1,
		Best = 2,
	}

	internal enum KeyDerivationVersion : int
	{
		Version1 = 1,
		Version2 = 2,
	}

	internal enum PointEncoding : byte
	{
		None = 0,
		Compressed = 1,
		Uncompressed = 2,
	}

	internal enum ByteOrderMode : int
	{
		Default = 0,
		BigEndian = 1,
		LittleEndian = 2,
	}

	internal enum PaddingScheme : int
	{
		Pkcs1 = 1,
		Oaep = 2,
	}

	/// <summary>
	/// Full (3) and Finish (5) both contain Sync (1), so HasFlag(Sync) is true for all three.
	/// Telling them apart needs an exact comparison.
	/// </summary>
	[Flags]
	internal enum FlushMode : int
	{
		None = 0,
		Sync = 1,
		Full = 3,
		Finish = 5,
	}

	internal enum TextCaseMode : int
	{
		Unchanged = 0,
		Lower = 1,
		Upper = 2,
	}

	/// <summary>
	/// The numbers equal the Windows system error codes of the same meaning, such as 2 for file not
	/// found and 5 for access denied.
	/// </summary>
	internal enum Win32Error : int
	{
		FileNotFound = 2,
		PathNotFound = 3,
		AccessDenied = 5,
		InvalidHandle = 6,
		NoMoreFiles = 18,
		Seek = 25,
		WriteFault = 29,
		ReadFault = 30,
		SharingViolation = 32,
		HandleDiskFull = 39,
		FileExists = 80,
		InvalidParameter = 87,
		OpenFailed = 110,
		DiskFull = 112,
		InvalidName = 123,
		DirectoryNotEmpty = 145,
		AlreadyExists = 183,
		FileNameTooLong = 206,
		Directory = 267,
	}

	internal enum SessionState : int
	{
		Idle = 0,
		Active = 1,
		Closed = 2,
	}

	internal enum EcBlobMagic : int
	{
		None = 0,
		EcdsaPrefix = 1162040064,
		EcdhPrefix = 1162038016,
		EcdsaPublicGeneric = 1162036304,
		EcdsaPrivateGeneric = 1162036310,
		EcdhPublicGeneric = 1162038096,
		EcdhPrivateGeneric = 1162038102,
		EcdsaGenericPrefix = 1162036224,
		EcdhShortPrefix = 4539211,
	}
}
