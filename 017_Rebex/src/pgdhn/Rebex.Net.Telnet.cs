/*
 * Returns fixed Telnet product details and defines a Shell built from a Telnet client's socket
 * factory, TLS settings and timeout.
 */
namespace pgdhn
{
  using Rebex.Net;
  using Rebex.TerminalEmulation;

  internal static class TelnetProductInfo
  {
    public static cmvsb GetProductInfo()
    {
      return new cmvsb((nppht)8192, "Telnet", 9673, "8.0.9673", ".NET 6", (wjtwj)1);
    }
  }

  internal class TelnetShell : Shell
  {
    internal TelnetShell(ISocketFactory socketFactory, Rebex.Net.Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base(new wvsjw(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
    {
      // Set once here, after the base constructor has built the channel, so the shell takes the
      // client's timeout.
      base.Timeout = telnet.Timeout;
    }
  }
}
