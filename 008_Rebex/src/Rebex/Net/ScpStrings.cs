/*
 * Holds constant English messages for SCP operations. They cover connection and authentication
 * state, stream length, server responses and file names.
 */
namespace Rebex.Net
{
	/// <summary>
	/// Error messages.
	/// </summary>
	internal static class ScpStrings
	{
		/// <summary>
		/// Being const, these strings are built into each caller's code, so changing one takes a
		/// rebuild of the code that uses it.
		/// </summary>
		public const string NotConnected = "Not connected to the server.";
		public const string ConnectInProgress = "Already connecting to the server.";
		public const string AlreadyConnected = "Already connected to the server.";
		public const string UnclassifiableError = "Unclassifiable SCP error.";

		public const string MissingCredentials = "Either private key or password must be specified.";

		public const string AlreadyAuthenticated = "Already authenticated to the server.";
		public const string NotAuthenticated = "Not authenticated to the server.";

		public const string UnknownStreamLength = "Unable to determine input stream length.";

		public const string ConnectionClosed = "The server has closed the connection.";

		public const string DisposedWhileRunning = "Scp object was disposed while an operation was in progress.";

		public const string UnparsableResponse = "Unparsable server response.";
		public const string FilePathExpected = "File path was expected, but directory path was specified.";

		public const string FileChangedWhileUploading = "Local file changed while uploading.";

		/// <summary>
		/// InvalidRemoteFileName and InvalidLocalFileName hold a {0} slot for the file name, so
		/// they must go through a format call. The other messages are used as they stand.
		/// </summary>
		public const string InvalidRemoteFileName = "File name '{0}' cannot be used in the remote filesystem.";
		public const string InvalidLocalFileName = "File name '{0}' cannot be used in the local filesystem.";
		public const string MissingName = "Missing file or directory name.";

		public const string TargetNameNeeded = "Target host name needs to be specified for GSSAPI authentication.";

	}

}
