/*
 * taamq has the same shape as rlgtf: lgzst gives a bool and kybnp gives bytes from a uoyvz, an
 * ltkvx and a hash id. tahoc is a three-value enum that starts at zero.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex.Security.Cryptography;

namespace rumfr
{
	internal interface taamq : IDisposable
	{
		bool lgzst(uoyvz p0, ltkvx p1, gspbg<byte> p2, HashingAlgorithmId p3);

		gspbg<byte> kybnp(uoyvz p0, ltkvx p1, HashingAlgorithmId p2);
	}

	public enum tahoc : int
	{
		eomww = 0, mylce = 1, kkgsx = 2
	}
}
