/*
 * In qsvca, ctnyx takes a byte array and an ldxnr, and eugyx returns an ldxnr for a byte array;
 * rjlig has four values.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex.Security.Cryptography;

namespace rumfr
{
	internal interface qsvca
	{
		void ctnyx(byte[] p0, ldxnr p1);

		ldxnr eugyx(byte[] p0);
	}

	internal enum rjlig : int
	{
		zknce = 0, tfmqh = 1, gzbeg = 2, hckvr = 3
	}
}
