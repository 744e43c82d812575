using Rebex.TerminalEmulation;

namespace fxdmr
{
	/// <summary>
	/// Represents a virtual terminal user session.
	/// </summary>
	/// <seealso cref="Shell"/>
	/// <seealso cref="Shell.Write"/>
	/// <seealso cref="Shell.WriteLine()"/>
	/// <seealso cref="Shell.WriteLine(string, object[])"/>
	/// <seealso cref="Shell.Expect"/>
	/// <seealso cref="Shell.ExpectRegex"/>
	/// <seealso cref="Shell.ExpectPrompt"/>
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		/// <summary>
		/// Initializes a <see cref="TelnetShell"/> instance.
		/// </summary>
		/// <param name="socketFactory">The factory to use for creating sockets.</param>
		/// <param name="telnet">The Telnet client whose settings are used.</param>
		/// <param name="sslMode">The requested TLS mode.</param>
		/// <param name="tlsParameters">Additional TLS connection parameters.</param>
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet telnet, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters) : base(new xtdqz(socketFactory, telnet, sslMode, tlsParameters, null, -1, -1, (Rebex.TerminalEmulation.ShellChannelOptions)3))
		{
			// Copies the client's timeout onto the shell after the base constructor has run, so
			// expect and read operations follow the same limit the Telnet client uses. The value
			// is read once here, so later changes to the client's timeout do not reach this shell.
			base.Timeout = telnet.Timeout;
		}
	}
}
