#region --- using ---
using System.Reflection;
using Rebex.IO;

using xaaom;
#endregion


namespace Rebex.Net.Servers.Ftp
{
	[Obfuscation(Exclude = true)]
	internal enum FtpState
	{
		/// <summary>
		/// Values 10 to 12 are substates of login and rename; Closing and Closed sit at 100 and up,
		/// apart from the active states.
		/// </summary>
		Initializing = 0, 	// server waiting for newly accepted connection's greeting
		Starting = 1, 		// server waiting for client to log in
		Running = 2, 		// server established the control channel, ready to receive commands
		NegotiatingTls = 3, // server currently negotiating TLS connection with client

		EndingSession = 4, 	// session is ending

		WaitingForPassword = 10, 	// server waiting for the client to pass the password to finish the authentication
		WaitingForAccount = 11, 	// server waiting for the client to pass the account to finish the authentication
		/// <summary>
		/// Only RNTO is accepted next; any other command leaves this state.
		/// </summary>
		WaitingForRNTO = 12, 		// server received RNFR, waiting for an RNTO command from the client

		Closing = 100,
		Closed = 101
	}
}
