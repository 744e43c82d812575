/*
 * Lets a socket owner gate (akgmc), raise (tbtoj) and log (zksit) ClientHelloReceived events.
 */
using System.Net.Security;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace iygxx;

internal interface lswzg
{
	bool akgmc { get; }

	void tbtoj(TlsClientHelloReceivedEventArgs e);

	ajysn zksit { get; }
}
