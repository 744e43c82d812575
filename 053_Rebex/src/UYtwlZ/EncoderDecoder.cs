/*
 * Declares the types used around a GssApi security context. DataRepresentation picks one of two
 * data-representation values, ContextRequirements holds context-requirement bits that can be
 * OR-combined, and SecurityPackageSizes groups four size limits as ints.
 */
using System.Net.Mime;

namespace UYtwlZ
{
	#region --  Enums & Structs --

	//	GssApi enums

	internal enum DataRepresentation : int
	{
		SECURITY_NETWORK_DREP = 0x00000000,
		SECURITY_NATIVE_DREP = 0x00000010
	}

	/// <summary>
	/// Each member is a distinct single bit, so requirements combine with bitwise OR, even though
	/// the enum has no Flags attribute.
	/// </summary>
	internal enum ContextRequirements
	{
		DELEGATE = 0x1,
		MUTUAL_AUTH = 0x2,
		REPLAY_DETECT = 0x4,
		SEQUENCE_DETECT = 0x8,
		CONFIDENTIALITY = 0x10,
		USE_SESSION_KEY = 0x20,
		PROMPT_FOR_CREDS = 0x40,
		USE_SUPPLIED_CREDS = 0x80,
		ALLOCATE_MEMORY = 0x100,
		USE_DCE_STYLE = 0x200,
		DATAGRAM = 0x400,
		CONNECTION = 0x800,
		CALL_LEVEL = 0x1000,
		FRAGMENT_SUPPLIED = 0x2000,
		EXTENDED_ERROR = 0x4000,
		STREAM = 0x8000,
		INTEGRITY = 0x10000,
		IDENTIFY = 0x20000,
		NULL_SESSION = 0x40000,
		MANUAL_CRED_VALIDATION = 0x80000,
		RESERVED1 = 0x100000,
		FRAGMENT_TO_FIT = 0x200000,
	}

	/// <summary>
	/// A plain struct, so its four int fields keep their declaration order in a sequential layout.
	/// </summary>
	internal struct SecurityPackageSizes
	{
		public int cbMaxToken;
		public int cbMaxSignature;
		public int cbBlockSize;
		public int cbSecurityTrailer;
	}

	#endregion
}
