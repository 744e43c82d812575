/*
 * Runs a Shell over a gafqq channel built from the socket factory, Telnet client, SSL mode and TLS
 * parameters, and takes the client's timeout.
 */
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace zhboo
{
	internal class gtple : Shell
	{
		internal gtple(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters parameters) : base(new gafqq(socketFactory, telnet, sslMode, parameters, null, -1, -1, (ShellChannelOptions)3))
		{
			Timeout = telnet.Timeout;
		}

	}
}
