/*
 * A flags enum of single-bit members where vywyw is zero; the bits 0x4 through 0x80, and 0x4000,
 * belong to no member.
 */
using System;

namespace egurq
{
	[Flags]
	public enum gzsmx
	{
		vywyw = 0,
		ycvtz = 1,
		rzpkt = 2,
		jexgu = 0x100,
		tnwne = 0x200,
		iehdl = 0x400,
		gedzk = 0x800,
		ihjde = 0x1000,
		dsfza = 0x2000,
		qsavg = 0x8000,
		nfwst = 0x10000,
		aogfo = 0x20000,
		siakb = 0x40000,
		npnms = 0x80000,
		kbjfy = 0x100000,
		riapj = 0x200000,
		ojuco = 0x400000,
		tmcfh = 0x800000,
		tkyvi = 0x1000000
	}
}
