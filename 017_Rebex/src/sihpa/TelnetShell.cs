namespace sihpa
{
	/// <summary>
	/// Represent client's Telnet shell.
	/// </summary>
	internal class TelnetShell : Rebex.TerminalEmulation.Shell
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TelnetShell"/> class.
		/// </summary>
		internal TelnetShell(Rebex.Net.ISocketFactory socketFactory, Rebex.Net.Telnet client, Rebex.Net.SslMode sslMode, Rebex.Net.TlsParameters tlsParameters)
			: base(new uhxti(socketFactory, client, sslMode, tlsParameters))
		{
			// The shell starts with the connecting client's timeout; later changes to the client
			// timeout are not copied here.
			this.Timeout = client.Timeout;
		}
	}
}
