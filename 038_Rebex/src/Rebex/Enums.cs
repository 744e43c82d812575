/*
 * Declares the enumerations shared across the library. Several are [Flags] sets combined with
 * bitwise OR; the rest are single choices. Every member has an explicit value, so reordering
 * members leaves the numbers unchanged.
 */
using System;

namespace Rebex
{
	internal enum OperationState : int
	{
		Pending = 0,
		InProgress = 1,
		Completed = 2,
	}

	internal enum ContentKind : byte
	{
		None = 0,
		Text = 1,
		Binary = 2,
	}

	public enum Priority : int
	{
		Low = 1,
		Normal = 2,
		High = 3,
	}

	public enum Direction : int
	{
		Inbound = 0,
		Outbound = 1,
	}

	internal enum Severity : int
	{
		Debug = 1,
		Info = 2,
		Warning = 3,
		Error = 4,
		Critical = 5,
	}

	public enum ConnectionMode : int
	{
		Plain = 1,
		Explicit = 2,
		Implicit = 3,
	}

	public enum ByteOrder : int
	{
		BigEndian = 0,
		LittleEndian = 1,
	}

	internal enum ResultKind : int
	{
		Success = 0,
		Failure = 1,
		Pending = 2,
	}

	public enum FormatStyle : int
	{
		Default = 0,
		Compact = 1,
	}

	public enum CheckLevel : int
	{
		None = 0,
		Basic = 1,
		Extended = 2,
		/// <summary>
		/// Full is 4, not 3. Numeric ordering still holds: None &lt; Basic &lt; Extended &lt; Full.
		/// </summary>
		Full = 4,
	}

	internal enum LockState : int
	{
		Unlocked = 0,
		Locked = 1,
	}

	internal enum StatusCode : int
	{
		None = 0,
		Success = 1,
		/// <summary>
		/// No member has the value 2, so casting 2 gives an unnamed StatusCode.
		/// </summary>
		Warning = 3,
		Error = 4,
		Fatal = 5,
		Aborted = 6,
		Unknown = 15,
	}

	internal enum VersionRelation : int
	{
		/// <summary>
		/// No member is 0, so default(VersionRelation) matches none of the named values.
		/// </summary>
		Unknown = -1,
		Older = 1,
		Newer = 2,
	}

	/// <summary>
	/// The values equal those of X509KeyUsageFlags in
	/// System.Security.Cryptography.X509Certificates, so a cast between the two keeps the same
	/// bits. KeyUsageFlags below uses the same numbers. There is no zero member, so an empty set
	/// has no name.
	/// </summary>
	[Flags]
	public enum KeyUses : int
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

	internal enum WaitResult : int
	{
		None = 0,
		Signaled = 1,
		TimedOut = 2,
	}

	[Flags]
	internal enum TransformFlags : int
	{
		None = 0,
		Final = 1,
	}

	[Flags]
	public enum Features : long
	{
		Compression = 1L,
		Encryption = 2L,
		Authentication = 4L,
		Integrity = 8L,
		KeyExchange = 16L,
		Signing = 32L,
		Resumption = 64L,
	}

	public enum KeyStrength : int
	{
		Low = 1,
		Medium = 2,
		High = 3,
	}

	internal enum ParseState : int
	{
		Start = 0,
		Body = 1,
		End = 2,
	}

	/// <summary>
	/// Without [Flags], ToString on a combined value prints a number unless that value equals a
	/// named member.
	/// </summary>
	internal enum CapabilityFlags : int
	{
		Flag0 = 1,
		Flag1 = 2,
		Flag2 = 4,
		Flag3 = 8,
		Flag4 = 16,
		Flag5 = 32,
		Flag6 = 64,
		Flag7 = 128,
		Flag8 = 256,
		Flag9 = 512,
		Flag10 = 1024,
		Flag11 = 2048,
		Flag12 = 4096,
		Flag13 = 8192,
		Flag14 = 16384,
		Flag15 = 32768,
		Flag16 = 65536,
		Flag17 = 131072,
		GroupA = 15728816,
		GroupB = 251658296,
		/// <summary>
		/// All is int.MaxValue: every bit except the sign bit is set, so it contains every named
		/// flag.
		/// </summary>
		All = 2147483647,
	}

	[Flags]
	public enum SecurityOptions : long
	{
		None = 0L,
		Option1 = 1L,
		Option2 = 2L,
		Option3 = 4L,
		Option4 = 8L,
		Option5 = 16L,
	}

	[Flags]
	public enum EntryFlags : int
	{
		ReadOnly = 1,
		Hidden = 2,
		Directory = 16,
		Compressed = 2048,
		Virtual = 65536,
	}

	internal enum EntryMarker : byte
	{
		None = 0,
		Start = 1,
		End = 2,
	}

	[Flags]
	internal enum KeyUsageFlags : int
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

	public enum TextEncodingKind : int
	{
		Default = 0,
		Ascii = 1,
		Utf8 = 2,
	}

	internal enum ConnectionState : int
	{
		Closed = 0,
		Connecting = 1,
		Connected = 2,
		Closing = 3,
		Failed = 4,
	}

	public enum ErrorCategory : int
	{
		None = 0,
		Connection = 1,
		Protocol = 2,
		Authentication = 3,
		Timeout = 4,
		Security = 5,
		Canceled = 6,
		Configuration = 8,
		Resource = 9,
		Unknown = 10,
	}

	internal enum AlgorithmCode : int
	{
		Value1 = 1,
		Value2 = 2,
		Value3 = 3,
		Value4 = 4,
		Value5 = 5,
		Value6 = 6,
		Value7 = 7,
		Value8 = 8,
		Value9 = 9,
		Value10 = 10,
		Value11 = 11,
		Value12 = 12,
		Value13 = 13,
		Value14 = 14,
		Value15 = 15,
		Value16 = 16,
		Value17 = 17,
		Value18 = 18,
		Value19 = 19,
		Value20 = 20,
	}

	public enum VerbosityLevel : int
	{
		Off = 0,
		Error = 1,
		Info = 2,
		Verbose = 3,
		Debug = 4,
		All = 5,
	}

	[Flags]
	public enum AccessMode : int
	{
		Read = 1,
		Write = 2,
		/// <summary>
		/// ReadWrite is Read | Write.
		/// </summary>
		ReadWrite = 3,
	}

	internal enum EccKeyBlobMagic : int
	{
		None = 0,
		Signature = 1162040064,
		KeyExchange = 1162038016,
		EcdsaPublic = 1162036304,
		EcdsaPrivate = 1162036310,
		EcdhPublic = 1162038096,
		EcdhPrivate = 1162038102,
		Ecdsa = 1162036224,
		KeyExchangeShort = 4539211,
	}

	internal enum PermissionBits : int
	{
		None = 0,
		Execute = 1,
		Write = 2,
		Read = 4,
		/// <summary>
		/// ReadWrite is Read | Write (4 | 2 = 6) and All adds Execute (7). The enum is not marked
		/// [Flags].
		/// </summary>
		ReadWrite = 6,
		All = 7,
	}

	/// <summary>
	/// The positive values are the ASN.1 universal tag numbers, for example Sequence 16 and
	/// Utf8String 12. The negative values stand for the non-universal classes and for Any, so they
	/// cannot collide with a universal tag.
	/// </summary>
	internal enum Asn1Tag : int
	{
		Private = -4,
		Application = -3,
		ContextSpecific = -2,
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

	/// <summary>
	/// Begin 0, Current 1 and End 2 line up numerically with System.IO.SeekOrigin.
	/// </summary>
	internal enum SeekMode : int
	{
		Begin = 0,
		Current = 1,
		End = 2,
	}

	public enum KeyFormat : int
	{
		Raw = 0,
		Encoded = 1,
	}

	[Flags]
	internal enum ShareFlags : int
	{
		None = 0,
		Read = 1,
		Write = 2,
		Delete = 4,
		Inherit = 8,
	}

	public enum AlgorithmFamily : int
	{
		Hash = 0,
		Mac = 1,
		Cipher = 2,
	}

	/// <summary>
	/// The values are the TLS named-group codes for the finite-field Diffie-Hellman groups; for
	/// example Ffdhe2048 is 256, which is 0x0100. The ushort base matches that 16-bit code.
	/// </summary>
	internal enum DhGroup : ushort
	{
		None = 0,
		Ffdhe2048 = 256,
		Ffdhe3072 = 257,
		Ffdhe4096 = 258,
		Ffdhe6144 = 259,
		Ffdhe8192 = 260,
	}

	public enum AddressFamilyKind : int
	{
		IPv4 = 1,
		IPv6 = 2,
	}

	public enum KeyType : int
	{
		None = 0,
		Rsa = 1,
		Dsa = 2,
		Ecdsa = 3,
		EdDsa = 4,
		MLDsa = 5,
	}
}
