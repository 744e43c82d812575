/*
 * The owner gives a wrapper a flag that gates ClientHelloReceived, a way to raise that event, and
 * tracing.
 */
using System.Security;
using Rebex.Net;

namespace jcgbt
{
	internal interface vapdx
	{
		// socket
		bool pfnxq { get; }
		void zgygq(TlsClientHelloReceivedEventArgs e);

		// tracing
		nxurb xtlat { get; }
	}
}
