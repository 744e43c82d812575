// Written from its callers (udqth, vdyep's licence check, 029's xrtnb): the product feature flags and the licence's
// product codes. No file gives their numbers: each member is one bit, in the order the callers first name them.
using System;

namespace przdo
{
	/// <summary>
	/// Features of a product (yanmq.gcdzl); a licence grants a set of them (udqth.muixb).
	/// </summary>
	[Flags]
	internal enum uotis
	{
		fnhwq = 0x00000001,
		dpuac = 0x00000002,
		xxeuf = 0x00000004,
		wrlpt = 0x00000008,
		vqtbl = 0x00000010,
		orweo = 0x00000020,
		fmvcs = 0x00000040,
		grdap = 0x00000080,
		qzbpy = 0x00000100,
		pzlzv = 0x00000200,
		ingau = 0x00000400,
		yeqeh = 0x00000800,
		eqvfb = 0x00001000,
		qzykm = 0x00002000,
		apkzy = 0x00004000,
		bmquc = 0x00008000,
		pvaqz = 0x00010000,
		rvdky = 0x00020000,
		vgagb = 0x00040000,
		oszsq = 0x00080000,
		tyvlo = 0x00100000,
		rnxpd = 0x00200000,
		zxeyh = 0x00400000,
		diepf = 0x00800000,
		tacie = 0x01000000,
	}

	/// <summary>
	/// Product codes a full licence lists, one bit each; udqth.muixb maps them to feature flags.
	/// </summary>
	[Flags]
	internal enum vdvda
	{
		gotzi = 0x00000001,
		pxicp = 0x00000002,
		tekbp = 0x00000004,
		kqjsb = 0x00000008,
		iuhfz = 0x00000010,
		bamzs = 0x00000020,
		tzmhy = 0x00000040,
		vztze = 0x00000080,
		fytif = 0x00000100,
		ojqsh = 0x00000200,
		fqjzy = 0x00000400,
		adozk = 0x00000800,
		lifub = 0x00001000,
		nlylp = 0x00002000,
		xwaoh = 0x00004000,
		oiexv = 0x00008000,
		tphyb = 0x00010000,
		dtyhr = 0x00020000,
		dgxre = 0x00040000,
		xuijp = 0x00080000,
		coddt = 0x00100000,
	}
}
