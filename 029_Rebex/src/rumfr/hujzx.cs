/*
 * This using supplies FlagsAttribute for llqxe.
 */
using System;

namespace rumfr
{
	internal enum leywo : int
	{
		qdyay = 0x0001, pxbyg = 0x0002, dgbmn = 0x0003, kacul = 0x0004, cxdpt = 0x0005,
		lwbzo = 0x0006, jnpmd = 0x0007, okgap = 0x0008, fczoe = 0x0009, eylpo = 0x000a,
		qbukj = 0x000B, zlgxi = 0x000c, btejc = 0x000d, oakka = 0x000e, baapz = 0x000f
	}

	[Flags]
	internal enum llqxe : int
	{
		/// <summary>
		/// Composite members include their base bit. brybz is 0x30, which contains the 0x10 of
		/// ipjfc, so brybz.HasFlag(ipjfc) is true. In the same way, dlvyk is 0x300 and contains the
		/// 0x100 of xuzwq.
		/// </summary>
		ybzvc = 0x0001, gzexe = 0x0002, ipjfc = 0x0010, brybz = 0x0020 | 0x0010,
		xuzwq = 0x0100, dlvyk = 0x0200 | 0x0100
	}
}
