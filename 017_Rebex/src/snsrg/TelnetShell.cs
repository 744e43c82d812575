/*
 * Shell built on an fgidi channel from the parent Telnet's settings, mapping escapes to 8-bit
 * codes and reading escaped arrow keys as VT100.
 */
namespace snsrg
{
	using Rebex;
	using Rebex.IO;
	using Rebex.Net;
	using Rebex.Security.Certificates;
	using Rebex.Terminal;
	using Rebex.TerminalEmulation;

	internal class TelnetShell : Shell
	{
		internal TelnetShell(ISocketFactory socketFactory, Telnet parent, SslMode sslMode, TlsParameters tlsParameters)
			: base(new fgidi(socketFactory, parent, sslMode, tlsParameters, null, -1, -1, ShellChannelOptions.MapEscapeTo8BitCode | ShellChannelOptions.ReadEscapedArrowKeysAsVT100))
		{
			// Timeout is read from parent once, at construction.
			Timeout = parent.Timeout;
		}
	}
}
