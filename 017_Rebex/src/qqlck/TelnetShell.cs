namespace qqlck {
	using System.Threading;

	using Rebex.Net;
	using Rebex.TerminalEmulation;

	/// <summary>
	/// Telnet shell.
	/// </summary>
	class TelnetShell: Shell { // TelnetShell

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="tn">Parent telnet instance</param>
		internal TelnetShell (Rebex.Net.ISocketFactory factory, Rebex.Net.Telnet tn, SslMode mode, TlsParameters parameters) : base(
			new klrke(factory, tn, mode, parameters, null, -1, -1, (ShellChannelOptions)3)
			) {

			// copy timeout from parent
			this.Timeout = tn.Timeout;
		} // ctor (Telnet)
		#endregion

	} // class TelnetShell

} // qqlck
