/*
 * Builds a fixed Telnet product descriptor and a shell whose channel wraps the given socket
 * factory, Telnet object, SSL mode and TLS parameters.
 */
using Rebex.TerminalEmulation;
namespace Rebex.Net.Internal
{
    internal static class TelnetProductInfo
    {
        public static drqbu Create()
        {
            return new drqbu(ouaus.Telnet, "Telnet", 8755, "7.0.8755", ".NET 5.0", ayjuh.Net50);
        }
    }
}
namespace Rebex.Net.Internal
{
	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory factory, Telnet telnet, SslMode security, TlsParameters tls)
			: base(new ttonv(factory, telnet, security, tls, null, -1, -1, (ShellChannelOptions)3))
		{
			// The shell starts with the Telnet object's timeout.
			base.Timeout = telnet.Timeout;
		}
	}
}
