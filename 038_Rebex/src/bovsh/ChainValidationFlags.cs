/*
 * Bit flags that relax certificate chain checks; members combine with bitwise OR, and None (0)
 * relaxes nothing.
 */
using System;

namespace bovsh
{
	[Flags]
	public enum ChainValidationFlags
	{
		None = 0,
		IgnoreTimeNotValid = 1,
		IgnoreCtlTimeNotValid = 2,
		IgnoreTimeNotNested = 4,
		/// <summary>
		/// Composite mask: 1 | 2 | 4 = 7, so it sets all three time-related ignore flags at once.
		/// </summary>
		IgnoreAllTimeValidity = 7,
		IgnoreInvalidBasicConstraints = 8,
		AllowUnknownCa = 0x10,
		IgnoreWrongUsage = 0x20,
		IgnoreInvalidPolicy = 0x80,
		IgnoreEndRevocationUnknown = 256,
		IgnoreCtlSignerRevocationUnknown = 512,
		IgnoreCaRevocationUnknown = 1024,
		IgnoreRootRevocationUnknown = 2048,
		/// <summary>
		/// Composite mask: 256 | 512 | 1024 | 2048 = 3840, covering all four revocation-unknown
		/// flags.
		/// </summary>
		IgnoreRevocationUnknown = 3840,
		Bit15 = 32768,
		Bit14 = 16384,
		Bit28 = 0x10000000,
		Bit29 = 0x20000000,
		Bit30 = 0x40000000,
		Bit27 = 0x8000000,
		/// <summary>
		/// Same value as Bit28, so comparisons and bit tests cannot tell the two names apart.
		/// </summary>
		Bit28Alternate = 0x10000000
	}
}
