/*
 * Owner contract: an event gate flag, the raise method and logging.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace ryebm;

internal interface thdve
{
	bool zhwwa { get; }

	void wnrki(TlsClientHelloReceivedEventArgs eventArgs);

	bcmkc kxoqi { get; }
}
