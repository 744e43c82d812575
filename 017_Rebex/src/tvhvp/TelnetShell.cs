/*
 * Adapts a Telnet connection to the Shell base class by handing its socket factory, Telnet object
 * and security settings to a new zukei.
 */
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.TerminalEmulation;

namespace tvhvp;

internal class TelnetShell : Shell
{
	internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls)
		: base(new zukei(factory, telnet, security, tls, null, -1, -1, (ShellChannelOptions)3))
	{		
		base.Timeout = telnet.Timeout; // synchronize shell timeout with telnet timeout
	}
}
