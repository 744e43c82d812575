/*
 * Turns a Telnet client into a terminal shell by building a Telnet shell channel from the given
 * socket factory, SSL mode and TLS parameters, then handing that channel to the base Shell.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Internal
{
  internal class TelnetShell : Shell
  {
    internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters)
      : base((ShellChannel) new TelnetShellChannel(socketFactory, telnet, sslMode, tlsParameters, (string) null, -1, -1, (ShellChannelOptions) 3))
    {
      // The shell reads its timeout from the Telnet client only once, here at construction.
      this.Timeout = telnet.Timeout;
    }
  }
}
