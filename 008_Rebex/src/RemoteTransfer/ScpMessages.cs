/*
 * Static holder for SCP error texts, kept as compile-time constants. Several of them, such as
 * NotConnected and CredentialsRequired, have the same wording as the matching ErrorMessages
 * constants; changing one does not change the other.
 */
namespace RemoteTransfer {
  // homemade resource helper
  internal static class ScpMessages {
    // common
    public const string NotConnected = "Not connected to the server.";
    public const string AlreadyConnecting = "Already connecting to the server.";
    public const string AlreadyConnected = "Already connected to the server.";
    public const string UnclassifiableScpError = "Unclassifiable SCP error.";
    public const string CredentialsRequired = "Either private key or password must be specified.";
    public const string AlreadyAuthenticated = "Already authenticated to the server.";
    public const string NotAuthenticated = "Not authenticated to the server.";
    public const string StreamLengthUnknown = "Unable to determine input stream length.";
    public const string ServerClosedConnection = "The server has closed the connection.";
    public const string ScpObjectDisposed = "Scp object was disposed while an operation was in progress.";

    // Scp
    public const string UnparsableServerResponse = "Unparsable server response.";
    public const string FilePathExpected = "File path was expected, but directory path was specified.";
    public const string LocalFileChanged = "Local file changed while uploading.";
    /// <summary>
    /// A format string whose {0} takes the file name and must be filled in with String.Format.
    /// </summary>
    public const string RemoteFileNameInvalid = "File name '{0}' cannot be used in the remote filesystem.";
    /// <summary>
    /// Same pattern as the remote variant: {0} receives the file name through String.Format.
    /// </summary>
    public const string LocalFileNameInvalid = "File name '{0}' cannot be used in the local filesystem.";
    public const string MissingFileName = "Missing file or directory name.";
    public const string CompactFrameworkUnsupported = "This version of Rebex SFTP does not support .NET Compact Framework. Please use the CF version.";
  }
}
