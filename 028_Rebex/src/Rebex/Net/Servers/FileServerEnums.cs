namespace Rebex.Net.Servers {
	/// <summary>
	/// Specifies type of a tunnel request.
	/// </summary>
	public enum TunnelRequestType {

		/// <summary>
		/// An outgoing tunnel is requested.
		/// </summary>
		OutgoingTunnel = 0,

		/// <summary>
		/// An incoming tunnel is requested.
		/// </summary>
		IncomingTunnel = 1,

		/// <summary>
		/// Listening is to be started.
		/// </summary>
		StartListening = 2,
	}

	/// <summary>
	/// Specifies the required protection of FTP client connections.
	/// </summary>
	public enum FtpProtection {

		/// <summary>
		/// Protection is required.
		/// </summary>
		Required,

		/// <summary>
		/// Protection is optional.
		/// </summary>
		Optional,

		/// <summary>
		/// Protection is disabled.
		/// </summary>
		Disabled
	}

	/// <summary>
	/// Specifies which shell the client session will use.
	/// </summary>
	public enum ShellType {

		/// <summary>
		/// The default shell.
		/// </summary>
		Default,

		/// <summary>
		/// An empty shell.
		/// </summary>
		Empty,

		/// <summary>
		/// The SCP shell.
		/// </summary>
		Scp
	}
}
