/*
 * Runs a shell over Telnet by giving the base class a channel built from the socket factory,
 * client and TLS settings, then copying the client's timeout.
 */
namespace Rebex.Internal;
using Rebex.Terminal;
using Rebex;
using Rebex.Net;
using Rebex.TerminalEmulation;

#nullable disable
internal class TelnetShell : Shell
{
  internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
    : base(new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters, (ITerminal) null, -1, -1, (ShellChannelOptions) 3))
  {
    this.Timeout = telnet.Timeout;
  }
}
