/*
 * Both methods take a dppnu and a chath. iwibv returns an aembx, while vmtyj also takes bytes and
 * returns a bool.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex.Security.Cryptography;

namespace rumfr
{
	internal interface ousgg : IDisposable
	{
		aembx iwibv(dppnu p0, chath p1);

		bool vmtyj(dppnu p0, chath p1, gspbg<byte> p2);
	}
}
