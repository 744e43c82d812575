using Rebex.IO;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	/// <summary>Shell that runs over a Telnet channel.</summary>
	internal class TelnetShell : Shell
	{
		/// <summary>Initializes class TelnetShell.</summary>
		internal TelnetShell(ISocketFactory socketFactory, Telnet client, SslMode sslMode, TlsParameters tlsParameters) : 
            base(new UEJ(socketFactory, client, sslMode, tlsParameters))
		{
            // Copies the client's timeout once at construction, so later changes to the client's
            // Timeout do not reach this shell.
            Timeout = client.Timeout;
        }
	}
}
