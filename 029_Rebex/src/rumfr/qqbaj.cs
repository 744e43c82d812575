/*
 * calpo returns a uoyvz and also hands back bytes through its out parameter, which may be null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex.Security.Cryptography;

namespace rumfr
{
	internal interface qqbaj : IDisposable
	{
		uoyvz calpo(
			gspbg<byte> p0,
			mtmnm p1,
			out gspbg<byte>? p2);
	}
}
