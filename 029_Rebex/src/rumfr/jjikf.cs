/*
 * A disposable contract over baywq items: uadqx enumerates them, lujkb and gibbn both take a
 * zptug, and dycus takes one item.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Rebex.Security.Cryptography;

namespace rumfr
{
	internal interface jjikf : IDisposable
	{
		IEnumerable<baywq> uadqx { get; }

		xjszp<baywq> rpjwl { get; }

		int uplvm { get; }

		xjszp<baywq> lujkb(zptug p0);

		int khbty();

		bool gibbn(zptug p0);

		void dycus(baywq p0);

		void crwnl();
	}
}
