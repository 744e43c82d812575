/*
 * Settable int, string and DecompressionMethods properties, a CancellationTokenSource and a zkqnc,
 * plus three void methods, one taking a message string with an Exception.
 */
using System.Net;
using System.Threading;

namespace sjqkt;

internal interface pfmoj
{
	int kgxwr { get; set; }

	CancellationTokenSource ttyuc { get; }

	string qzjwx { get; set; }

	DecompressionMethods nyoej { get; set; }

	zkqnc yemyl { get; }

	void sxvcm();

	void utzwm(bool p0);

	void mdrfh(string p0, System.Exception p1);
}
