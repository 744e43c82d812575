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

	/// <summary>
	/// Protocol served by a module. Written from its callers (the module factories, the start's
	/// bindings; 002's qdhhk/rgmdq.cs names 5 as FTP and 6 as implicit FTPS).
	/// </summary>
	public enum FileServerProtocol {
		Sftp = 1,
		Scp = 2,
		Shell = 3,
		Tunneling = 4,
		Ftp = 5,
		FtpImplicit = 6
	}
}
