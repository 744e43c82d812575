namespace efdil
{
	using Rebex.IO;
	using Rebex.Net;
	using Rebex.Security.Certificates;
	using Rebex.Security.Cryptography;
	using Rebex.TerminalEmulation;

	internal class TelnetShell : Shell
	{
		/// <summary>
		/// Session always enables both local and remote echo; its timeout is taken once from the
		/// parent Telnet, so later parent changes do not follow.
		/// </summary>
		internal
			TelnetShell(ISocketFactory p0, Telnet p1, SslMode p2, TlsParameters p3)
			: base(new mirev(p0, p1, p2, p3, null, -1, -1, ShellChannelOptions.LocalEcho | ShellChannelOptions.RemoteEcho))
		{
			// copy Timeout from the parent Telnet object
			this.Timeout = p1.Timeout;
		} // ctor
	} // TelnetShell
} // efdil
