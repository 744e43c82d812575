using System.Net;

namespace Rebex.SftpServer.Config.RuntimeConfig {
	/// <summary>
	/// Configuration of listener
	/// </summary>
	public class ListenerConfig {
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="endpoint">Endpoint address of the listener.</param>
		/// <param name="scp">Is the SCP enabled?</param>
		/// <param name="sftp">Is the SFTP enabled?</param>
		public ListenerConfig(IPEndPoint endpoint, bool scp, bool sftp) {
			// The endpoint is stored without a null check, unlike ListenerEntry, so EndPoint may
			// be null.
			EndPoint = endpoint;
			Scp = scp;
			Sftp = sftp;
		}

		/// <summary>
		/// Endpoint address of the listener.
		/// </summary>
		public IPEndPoint EndPoint { get; }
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
