/*
 * Extends biozw. gxerv and iocth return qfhoy, rsvtt and wonik return kbcxy, and within each pair
 * the methods differ only by an extra ytjdl argument.
 */
using Rebex.Common;

namespace algut;

internal interface mhtcd : biozw, System.IDisposable
{
	qfhoy gxerv(Rebex.Net.Tls13.StandardCipherSuite p0, uxljj p1, ytjdl p2);

	qfhoy iocth(Rebex.Net.Tls13.StandardCipherSuite p0, uxljj p1);

	kbcxy rsvtt(Rebex.Net.Tls13.StandardCipherSuite p0, uxljj p1, ytjdl p2);

	kbcxy wonik(Rebex.Net.Tls13.StandardCipherSuite p0, uxljj p1);
}
