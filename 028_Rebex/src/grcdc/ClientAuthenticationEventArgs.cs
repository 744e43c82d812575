using System;

using Rebex.Net;
using Rebex.Security.Certificates;

namespace grcdc
{
	/// <summary>
	/// Provides data for the ClientAuthentication event.
	/// </summary>
	public class ClientAuthenticationEventArgs : EventArgs
	{
		private readonly csecb server;

		/// <summary>
		/// Gets the server this client is connected to.
		/// </summary>
		public csecb Server
		{
			get { return server; }
		}

		/// <summary>
		/// Gets the protocol-specific identifier of the client.
		/// </summary>
		public string ClientIdentifier
		{
			// The identifier is read from the server on each access, so it follows the server's
			// current value.
			get { return server.omhqk; }
		}

		internal ClientAuthenticationEventArgs(csecb server)
		{
			this.server = server;
		}
	}
}
