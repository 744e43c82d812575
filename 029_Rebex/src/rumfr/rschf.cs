/*
 * sabzy runs from 0 to 19 with no gaps, twenty values in all; samrx is a public three-value enum
 * that starts at zero.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography;

namespace rumfr
{
	internal enum sabzy : int
	{
		cabkv = 0, cgplh = 1, rjwnk = 2, vlgde = 3, xsbjb = 4, kzbys = 5, jtzbw = 6, unubr = 7,
		fbomh = 8, csoxw = 9, hrnui = 10, edrjg = 11, tgxwq = 12, svecd = 13, cerpz = 14, vgzfk = 15,
		nrwxa = 16, kmxjs = 17, lltku = 18, mbpbz = 19
	}

	public enum samrx : int
	{
		ctdnu = 0, qknie = 1, cjspq = 2
	}
}
