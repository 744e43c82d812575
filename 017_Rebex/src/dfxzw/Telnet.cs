/*
 * Provides fixed Telnet product details and a Shell subclass that runs over a channel built from
 * the given socket factory, Telnet instance and SSL/TLS settings, adopting the Telnet object's
 * timeout.
 */
using Rebex.Net;
using Rebex.TerminalEmulation;
namespace dfxzw {
internal static class TelnetProductInfo {

public static wpjgk Create()
    {
        return new wpjgk((pedhc)8192, "Telnet", 9709, "8.0.9709", ".NET 8", (knrlb)1);
    }
}

internal class TelnetSessionShell : Shell
{

internal TelnetSessionShell(ISocketFactory socketFactory, Telnet telnet, SslMode sslMode, TlsParameters tlsParameters) : base((ShellChannel)new xdjfy(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (ShellChannelOptions)3))
    {
        base.Timeout = telnet.Timeout;
    }
}
}
