using xaaom;
using Rebex;
using Rebex.IO;

namespace Rebex.Net.Servers {
	/// <summary>
	/// Specifies the condition of the client connection.
	/// </summary>
	public enum SessionState
	{

		/// <summary>
		/// The connection has been closed.
		/// </summary>
		Closed,

		/// <summary>
		/// The connection is being initialized.
		/// </summary>
		Initializing,

		/// <summary>
		/// Key exchange is in progress.
		/// </summary>
		KeyExchange,

		/// <summary>
		/// The client is being authenticated.
		/// </summary>
		Authentication,

		/// <summary>
		/// The connection is open and running.
		/// </summary>
		Running,

		/// <summary>
		/// The connection is being closed.
		/// </summary>
		Closing
	}
}
