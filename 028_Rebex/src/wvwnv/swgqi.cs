/*
 * Contract that yields a vdzpr and builds a qcgil from a wcxjn and an EndPoint.
 */
using System.Net;
using System.Net.Sockets;

namespace wvwnv
{
	internal interface swgqi
	{
		bool hwoun { get; }
		vdzpr jnbmd();
		qcgil vcdyk(wcxjn p0, EndPoint p1, string p2, string p3);
	}
}
