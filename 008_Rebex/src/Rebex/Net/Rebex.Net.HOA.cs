/*
 * Holds SFTP error message texts as string constants, so every caller reports the same wording. R,
 * C and GG are composite format strings whose {0} must be filled through string.Format, such as a
 * reply type or a message length. The other texts are used as they stand.
 */
using System.Net.Sockets;

namespace Rebex.Net
{
	internal class HOA
	{
		public const string T = "Illegal characters in path.";

		public const string D = "Timeout exceeded.";

		public const string A = "The operation was aborted.";

		public const string O = "Sftp object was disposed while an operation was in progress.";

		public const string Z = "Either private key or password must be specified.";

		public const string Q = "Not connected to the server.";

		public const string J = "Not authenticated to the server.";

		public const string U = "Already connecting to the server.";

		public const string L = "Already connected to the server.";

		public const string I = "Already authenticated to the server.";

		public const string B = "Target host name needs to be specified for GSSAPI authentication.";

		public const string V = "Unclassifiable SFTP error.";

		public const string N = "The server has closed the connection.";

		public const string M = "A name reply with a single item was expected.";

		/// <summary>
		/// R and C take the reply in {0}: R is for a reply that came at the wrong point, and C is
		/// for a reply that is not supported at all.
		/// </summary>
		public const string R = "Unexpected reply {0} was received.";

		public const string C = "Unsupported reply {0} was received.";

		public const string YG = "Reply for an unknown request was received.";

		public const string GG = "Message with invalid length {0} was received.";

		public const string FG = "No such directory.";

		public const string TG = "No such file.";

		public const string DG = "Server doesn't support retrieving GetRawList for single file, use GetInfo method instead.";

		public const string AG = "An attempt was made to move the position before the beginning of the stream.";

		public const string OG = "The requested operation is not supported.";

		public const string ZG = "Unable to apply workaround for WS_FTP SFTPv3 bug.";

		public const string PG = "Unable to read file data";

		public const string EG = "AuthenticationRequest event must be registered first.";

		/// <summary>
		/// The private constructor stops instances from being created; callers use only the
		/// constants.
		/// </summary>
		private HOA()
		{
		}
	}
}
