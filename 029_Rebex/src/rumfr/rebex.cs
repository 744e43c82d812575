/*
 * qipny needs long because ndoeg, 0x7FFFFFFFFF, sets 39 bits, which is past the int range; it
 * therefore covers every other qipny bit.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	[Flags]
	public enum qipny : long
	{
		jojll = 0x00000000, kgmxv = 0x00000001, liark = 0x00000002,
		aqvqd = 0x00000004, wzgyf = 0x00000008,
		ydcmj = 0x00000010, qjicv = 0x00000020, miajp = 0x00000040,
		ndoeg = 0x7FFFFFFFFFL
	}

	internal enum qjrtq : int
	{
		vqjnr = 0, pknsy = 1, neosb = 2, zvqza = 3
	}

	public enum rfrfs : int
	{
		wkjxv = 0, geolj = 1
	}
}
