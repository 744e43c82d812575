/*
 * wkovv has three values. SshMessageType reuses numbers across its members; for example, 30 and 31
 * each appear in four groups.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal enum wkovv : int
	{
		gmfhb = 0, erzxo = 1, ozrsm = 2
	}

	internal enum SshMessageType : int
	{
		glpfs = 1, wsalu = 2, hmrlx = 3, dznuy = 4, fsbfi = 5, snehn = 6, reqza = 7,
		swrun = 20, fmiae = 21, fisub = 30, noudj = 31,

		/// <summary>
		/// Because values repeat, two of these members cannot be separate cases in one switch, and
		/// ToString on a shared value may print any of the names.
		/// </summary>
		amnyb = 30, zrieq = 31, uneln = 32, xvlyu = 33, rypdw = 34,

		obpqt = 30, fgcxd = 31,

		prdhl = 30, evsoy = 31, avxhy = 32, yxetp = 33, bgpjn = 34,

		lrprn = 40, mzvex = 41, kjkkj = 50, zypfo = 51, cyvqz = 52, eumbw = 53,

		xijqm = 60, sfvna = 60, rymbl = 60, hzaxq = 61, rxhvl = 60,
		vjmxm = 61, vbxab = 63, scjww = 64, fejsb = 65, zbidf = 66,

		tkolg = 80, drguk = 81, xxxuj = 82,

		vybmu = 90, hjpia = 91, orprc = 92, yyukf = 93, alegg = 94, cwdcp = 95,
		rwuby = 96, oawzm = 97, kxbmg = 98, ethjz = 99, cekgp = 100
	}
}
