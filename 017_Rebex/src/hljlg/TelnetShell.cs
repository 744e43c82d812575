/*
 * Builds a terminal-emulation shell from Telnet connection settings, copying the client's timeout
 * at construction.
 */
namespace hljlg
{
	class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		
		internal TelnetShell(Rebex.Net.ISocketFactory factory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode security, Rebex.Net.TlsParameters tls): base(new zzlfq(factory, telnet, security, tls))
		{
			Timeout = telnet.Timeout;
		}



	}
}
