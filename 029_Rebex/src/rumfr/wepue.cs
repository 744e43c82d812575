using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

using Rebex;

namespace rumfr
{
	/// <summary>
	/// nmgki and spont both return a disposable qqbaj, built from a dppnu with either a chath and
	/// key algorithms or an aembx; bheow tests a chath.
	/// </summary>
	internal interface wepue : IDisposable
	{
		qqbaj nmgki(
			dppnu p0,
			chath p1,
			xjszp<Rebex.Security.Cryptography.AsymmetricKeyAlgorithm> p2);

		qqbaj spont(dppnu p0, aembx p1);

		bool bheow(chath p0);
	}
}
