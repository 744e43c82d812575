/*
 * Declares named integer constants that other contracts exchange, such as codec modes, flush
 * modes, ASN.1 tags, Windows error codes, and bit sets for options, features and permissions.
 * Explicit values fix each member's number, so declaration order does not matter, and members
 * built as bit sets combine with |.
 */
using System;

namespace tomjb;

internal enum ToggleState
{
	Off = 0,
	On = 1,
}

internal enum ProcessingState
{
	Idle = 0,
	Running = 1,
	Done = 2,
}

internal enum KeyBlobMagic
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

[Flags]
internal enum ProcessingOptions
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
	/// Presets are unions of the bits above: Preset1 33 = Bit5|Bit0, Preset3 97 = Bit6|Bit5|Bit0,
	/// and Preset5 1052 = Bit10|Bit4|Bit3|Bit2.
	/// </summary>
	Preset1 = 33,
	Preset2 = 65,
	Preset3 = 97,
	Preset4 = 193,
	Preset5 = 1052,
}

/// <summary>
/// No member is 0, so a default-initialized Direction field holds a value that matches no member,
/// not None.
/// </summary>
internal enum Direction
{
	None = -1,
	Forward = 1,
	Backward = 2,
}

internal enum FieldId
{
	Field1 = 1,
	Field2 = 2,
	Field3 = 3,
	Field4 = 4,
	Field5 = 5,
	Field6 = 6,
	Field7 = 7,
	Field8 = 8,
	Field9 = 9,
	Field10 = 10,
	Field11 = 11,
	Field12 = 12,
	Field13 = 13,
	Field14 = 14,
	Field15 = 15,
	Field16 = 16,
	Field17 = 17,
	Field18 = 18,
	Field19 = 19,
	Field20 = 20,
	Field21 = 21,
	Field22 = 22,
	Field23 = 23,
	Field24 = 24,
	Field25 = 25,
	Field26 = 26,
	Field27 = 27,
}

internal enum FeatureFlags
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
	/// <summary>
	/// Mask1 also sets bits 20 to 23 and Mask2 bits 24 to 27, which no named member covers, and All
	/// is int.MaxValue, bits 0 to 30. The enum lacks [Flags], so ToString prints undefined
	/// combinations as plain numbers.
	/// </summary>
	Mask1 = 15728816,
	Mask2 = 251658296,
	All = 2147483647,
}

internal enum VersionKind
{
	Version1 = 1,
	Version2 = 2,
}

internal enum CodecMode
{
	Compress = 1,
	Decompress = 2,
	/// <summary>
	/// Both is 3, the bitwise union of Compress and Decompress, although the enum has no [Flags].
	/// </summary>
	Both = 3,
}

[Flags]
internal enum OpenOptions
{
	None = 0,
	Flag1 = 1,
	Flag2 = 2,
	Flag3 = 4,
	Flag4 = 8,
}

internal enum PermissionSet
{
	None = 0,
	Execute = 1,
	Write = 2,
	Read = 4,
	/// <summary>
	/// ReadWrite (6) is Read|Write and All (7) adds Execute, so masking works even without [Flags].
	/// </summary>
	ReadWrite = 6,
	All = 7,
}

internal enum EntryKind : byte
{
	None = 0,
	File = 1,
	Directory = 2,
}

[Flags]
internal enum ModeBits
{
	Bit7 = 128,
	Bit6 = 64,
	Bit5 = 32,
	Bit4 = 16,
	Bit3 = 8,
	Bit2 = 4,
	Bit1 = 2,
	Bit0 = 1,
	Bit15 = 32768,
}

internal enum OperationPhase
{
	None = 0,
	Started = 1,
	InProgress = 2,
	Finished = 3,
}

internal enum SeekPosition
{
	Begin = 0,
	Current = 1,
	End = 2,
}

internal enum MessageDirection : byte
{
	None = 0,
	Inbound = 1,
	Outbound = 2,
}

internal enum CompletionState
{
	Pending = 0,
	Succeeded = 1,
	Failed = 2,
}

internal enum CloseMode
{
	None = 0,
	Graceful = 1,
	Abort = 2,
}

/// <summary>
/// The values are the Windows system error codes of the same names, so a native error number can be
/// cast straight to this type.
/// </summary>
internal enum Win32Error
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
	FilenameTooLong = 206,
	InvalidDirectory = 267,
}

internal enum LifecycleState
{
	Created = 0,
	Opening = 1,
	Open = 2,
	Closing = 3,
	Closed = 4,
}

[Flags]
internal enum CapabilityFlags
{
	Capability1 = 1,
	Capability2 = 2,
	Capability3 = 4,
	Capability4 = 8,
	Capability5 = 16,
	Capability6 = 32,
	Capability7 = 64,
	/// <summary>
	/// Default is 111 = 64+32+8+4+2+1, which is every capability except Capability5 (16).
	/// </summary>
	Default = 111,
}

internal enum ValidationResult
{
	Unknown = 0,
	Valid = 1,
	Invalid = 2,
}

internal enum TransferState
{
	Idle = 0,
	Sending = 1,
	Receiving = 2,
}

internal enum ElementType
{
	None = 0,
	Type1 = 1,
	Type3 = 3,
	Type4 = 4,
	Type5 = 5,
	Type6 = 6,
	Type15 = 15,
}

internal enum KeyUsageKind
{
	None = 0,
	Signing = 1,
	Encryption = 2,
}

internal enum PaddingKind
{
	None = 0,
	Zero = 1,
	Random = 2,
}

[Flags]
internal enum FileAccessFlags
{
	Read = 1,
	Write = 2,
	ReadWrite = 3,
}

[Flags]
internal enum FlushMode
{
	None = 0,
	Flush = 1,
	/// <summary>
	/// FullFlush (3) and Finish (5) each include the Flush bit 1, so a test for Flush is also true
	/// for them.
	/// </summary>
	FullFlush = 3,
	Finish = 5,
}

internal enum EncodingForm
{
	Default = 0,
	Compact = 1,
	Full = 2,
}

internal enum Asn1Tag
{
	/// <summary>
	/// The negative members can never equal a universal ASN.1 tag number, because those are
	/// non-negative.
	/// </summary>
	Special4 = -4,
	Special3 = -3,
	Special2 = -2,
	Special1 = -1,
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

internal enum ShutdownState
{
	Open = 0,
	Closing = 1,
	Closed = 2,
}

internal enum TraversalMode
{
	Shallow = 0,
	Deep = 1,
}

internal enum PriorityLevel
{
	Normal = 0,
	High = 1,
	Critical = 2,
}

internal enum EndpointRole
{
	Client = 1,
	Server = 2,
}

internal enum ResultKind
{
	None = 0,
	Success = 1,
	Failure = 2,
}
