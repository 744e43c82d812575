using System.Net;

namespace Rebex.SftpServer.Config.RuntimeConfig {
	/// <summary>
	/// Defines a listener address.
	/// </summary>
	public class ListenerEntry {
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="endpoint">Network address of the listener.</param>
		/// <param name="scp">Is the SCP enabled?</param>
		/// <param name="sftp">Is the SFTP enabled?</param>
		public ListenerEntry(EndPoint endpoint, bool scp, bool sftp) {
			// Unlike ListenerConfig this rejects a null endpoint and accepts any EndPoint type,
			// not only IP endpoints.
			EndPoint = endpoint ?? throw new System.ArgumentNullException(nameof(endpoint));
			Scp = scp;
			Sftp = sftp;
		}

		/// <summary>
		/// Network address of the listener.
		/// </summary>
		public EndPoint EndPoint { get; }
		/// <summary>
		/// Is the SCP enabled?
		/// </summary>
		public bool Scp { get; }
		/// <summary>
		/// Is the SFTP enabled?
		/// </summary>
		public bool Sftp { get; }
	}
}
