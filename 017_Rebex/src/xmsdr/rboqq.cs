/*
 * Exposes a Telnet session as a Shell whose base class receives a ztcio built from the given
 * socket factory, Telnet object and TLS settings.
 */
using System.Threading;

using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace xmsdr
{
	class rboqq : Shell
    {
		internal rboqq(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
            : base(new ztcio(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
		{
            // The shell takes the Telnet object's timeout when it is constructed.
            base.Timeout = telnet.Timeout;
        }
	}
}
