/*
 * Both methods take bytes, a whdok record type, an xjszp<jzlae> and a khvib, and return
 * xfjia<sorwj>; gotph also takes an agqvf.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface mqpxy
	{
		xfjia<sorwj> xedxn(gspbg<byte> p0, whdok p1, xjszp<jzlae> p2, khvib p3);

		xfjia<sorwj> gotph(
			gspbg<byte> p0,
			whdok p1,
			agqvf p2,
			xjszp<jzlae> p3,
			khvib p4);
	}
}
