/*
 * A disposable contract whose shuid takes five byte spans and returns an int, the same shape as
 * lrktx.ivatc.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface kgdnx : gqbrh, IDisposable
	{
		void wrvhh(gjrmh p0);

		int shuid(gspbg<byte> p0, gspbg<byte> p1, gspbg<byte> p2, gspbg<byte> p3, gspbg<byte> p4);
	}
}
