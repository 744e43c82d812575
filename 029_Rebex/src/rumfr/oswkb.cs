/*
 * Seven consecutive values, 0 to 6, read through ozzjm.jgybu.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;
using System.Collections.Concurrent;

namespace rumfr
{
	internal enum oswkb : int
	{
		kqocg = 0, mwdhc = 1, hufjx = 2, xegox = 3, myepx = 4, jymlk = 5, amptf = 6
	}
}
