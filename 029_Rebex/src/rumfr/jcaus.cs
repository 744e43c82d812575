/*
 * A disposable contract tied to one HashingAlgorithmId. It takes byte input through lfeaf, and
 * tvfoa yields another jcaus, which is disposable in turn.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex.Security.Cryptography;

namespace rumfr
{
	internal interface jcaus : IDisposable
	{
		ltkvx dmyws { get; }
		HashingAlgorithmId bfisq { get; }
		pczar lnzwd { get; }
		void lfeaf(gspbg<byte> p0);
		ltkvx pmmmb { get; }
		jcaus tvfoa();
	}
}
