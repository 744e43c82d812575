/*
 * Holds the fixed English texts for SFTP errors as compile-time constants, so each string is
 * inlined where it is used. Members are read as ErrorMessages.Name, because the private
 * constructor keeps the class from being instantiated.
 */
namespace RemoteTransfer {
  internal class ErrorMessages {

    public const string IllegalPathCharacters = "Illegal characters in path.";
    public const string TimeoutExceeded = "Timeout exceeded.";
    public const string OperationAborted = "The operation was aborted.";
    public const string SftpObjectDisposed = "Sftp object was disposed while an operation was in progress.";
    public const string CredentialsRequired = "Either private key or password must be specified.";
    public const string NotConnected = "Not connected to the server.";
    public const string NotAuthenticated = "Not authenticated to the server.";
    public const string AlreadyConnecting = "Already connecting to the server.";
    public const string AlreadyConnected = "Already connected to the server.";
    public const string AlreadyAuthenticated = "Already authenticated to the server.";
    public const string GssapiTargetHostRequired = "Target host name needs to be specified for GSSAPI authentication.";
    public const string UnclassifiableError = "Unclassifiable SFTP error.";
    public const string ServerClosedConnection = "The server has closed the connection.";
    public const string NameReplySingleItemExpected = "A name reply with a single item was expected.";
    /// <summary>
    /// A format string: {0} has to be supplied through String.Format, otherwise the braces appear
    /// literally in the message.
    /// </summary>
    public const string UnexpectedReply = "Unexpected reply {0} was received.";
    /// <summary>
    /// Also a format string with a single {0} placeholder for the reply.
    /// </summary>
    public const string UnsupportedReply = "Unsupported reply {0} was received.";
    public const string UnknownRequestReply = "Reply for an unknown request was received.";
    /// <summary>
    /// {0} takes the received length that failed the check.
    /// </summary>
    public const string InvalidMessageLength = "Message with invalid length {0} was received.";
    public const string NoSuchDirectory = "No such directory.";
    public const string NoSuchFile = "No such file.";
    public const string RawListSingleFileUnsupported = "Server doesn't support retrieving GetRawList for single file, use GetInfo method instead.";
    public const string CompactFrameworkUnsupported = "This version of Rebex SFTP does not support .NET Compact Framework. Please use the CF version.";
    public const string SeekBeforeStart = "An attempt was made to move the position before the beginning of the stream.";
    public const string OperationUnsupported = "The requested operation is not supported.";
    public const string WsFtpWorkaroundFailed = "Unable to apply workaround for WS_FTP SFTPv3 bug.";

    /// <summary>
    /// Blocks instantiation, since the class exists only to hold constants.
    /// </summary>
    private ErrorMessages() { }
  }
}
