/*
 * Holds SCP error message texts as constants in a static class, so it cannot be instantiated. M
 * and R are format strings whose {0} takes a file name and is filled through string.Format; the
 * rest are used as they stand. Several texts match the SFTP message constants, but the two sets
 * are separate, so changing one does not change the other.
 */
namespace Rebex.Net
{
	internal static class RDA
	{
		public const string T = "Not connected to the server.";

		public const string D = "Already connecting to the server.";

		public const string A = "Already connected to the server.";

		public const string O = "Unclassifiable SCP error.";

		public const string Z = "Either private key or password must be specified.";

		public const string Q = "Already authenticated to the server.";

		public const string J = "Not authenticated to the server.";

		public const string U = "Unable to determine input stream length.";

		public const string L = "The server has closed the connection.";

		public const string I = "Scp object was disposed while an operation was in progress.";

		public const string B = "Unparsable server response.";

		public const string V = "File path was expected, but directory path was specified.";

		public const string N = "Local file changed while uploading.";

		/// <summary>
		/// M reports a name the remote filesystem cannot take, and R reports a name the local
		/// filesystem cannot take.
		/// </summary>
		public const string M = "File name '{0}' cannot be used in the remote filesystem.";

		public const string R = "File name '{0}' cannot be used in the local filesystem.";

		public const string C = "Missing file or directory name.";

		public const string YG = "Target host name needs to be specified for GSSAPI authentication.";
	}
}
