using System;

namespace rumfr
{
	/// <summary>
	/// A disposable contract of uczdg steps. tiyzd returns one from a dppnu, an efavr and a jcaus,
	/// with ricbs optional and null by default. The other methods turn one or two uczdg values into
	/// another, some also taking a jcaus or a cipher suite.
	/// </summary>
	internal interface wpjqf : IDisposable
	{
		uczdg tiyzd(dppnu p0, efavr p1, jcaus p2, ricbs? p3 = null);

		uczdg ehhsk(uczdg p0, jcaus p1);

		uczdg xuocr(uczdg p0, jcaus p1);

		uczdg qkbqh(uczdg p0, jcaus p1, xjszp<aembx> p2, chath? p3, Rebex.Net.Tls13.StandardCipherSuite p4);

		uczdg awlvj(uczdg p0, jcaus p1, xjszp<aembx> p2, chath? p3, Rebex.Net.Tls13.StandardCipherSuite p4);

		uczdg mzigq(uczdg p0, uczdg p1);

		uczdg irmik(uczdg p0);

		uczdg fzwmd(uczdg p0);

		uczdg fadrd(uczdg p0);

		uczdg kvtoa(uczdg p0);

		uczdg iaftw(uczdg p0);
	}
}
