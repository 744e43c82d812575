/*
 * A disposable contract whose ivatc takes five byte spans and returns an int; hqgxc takes a ckovu.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface lrktx : gqbrh, IDisposable
	{
		int ivatc(gspbg<byte> p0, gspbg<byte> p1, gspbg<byte> p2, gspbg<byte> p3, gspbg<byte> p4);

		void hqgxc(ckovu p0);
	}
}
