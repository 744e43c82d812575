/*
 * A disposable kpgal extension mapping a StandardCipherSuite and a gnwhg, optionally with a vvvne,
 * to a kqfbh or a kkzwa.
 */
using System;
using Rebex.Net.Tls13;

namespace egurq
{
	internal interface klals : kpgal, IDisposable
	{
		kqfbh sbuwd(StandardCipherSuite p0, gnwhg p1, vvvne p2);

		kqfbh auarh(StandardCipherSuite p0, gnwhg p1);

		kkzwa gwsxp(StandardCipherSuite p0, gnwhg p1, vvvne p2);

		kkzwa fssew(StandardCipherSuite p0, gnwhg p1);
	}
}
