/*
 * Holds the English texts for SFTP client errors as compile-time constants, so their values are
 * built into each caller. A few contain a {0} placeholder that the caller fills in with string
 * formatting. The private constructor stops instances from being made, so the class only groups
 * the constants.
 */
using Rebex;
using Rebex.Net;

namespace sjqkt;

internal class SftpClientMessages
{
	public const string ArgumentIllegalPath = "Illegal characters in path.";

	public const string Timeout = "Timeout exceeded.";

	public const string OperationAborted = "The operation was aborted.";

	public const string DisposedWhileRunning = "Sftp object was disposed while an operation was in progress.";

	public const string MissingCredentials = "Either private key or password must be specified.";

	public const string NotConnected = "Not connected to the server.";

	public const string NotAuthenticated = "Not authenticated to the server.";

	public const string ConnectInProgress = "Already connecting to the server.";

	public const string AlreadyConnected = "Already connected to the server.";

	public const string AlreadyInitializingSession = "Already initializing a session.";

	public const string AlreadyAuthenticated = "Already authenticated to the server.";

	public const string TargetNameNeeded = "Target host name needs to be specified for GSSAPI authentication.";

	public const string UnclassifiableError = "Unclassifiable SFTP error.";

	public const string ConnectionClosed = "The server has closed the connection.";

	public const string MismatchedNameMessage = "A name reply with a single item was expected.";

	/// <summary>
	/// The {0} placeholder takes the received reply value; UnsupportedMessage is filled the same
	/// way.
	/// </summary>
	public const string UnexpectedMessage = "Unexpected reply {0} was received.";

	public const string UnsupportedMessage = "Unsupported reply {0} was received.";

	public const string UnexpectedReplyId = "Reply for an unknown request was received.";

	/// <summary>
	/// {0} receives the rejected message length.
	/// </summary>
	public const string InvalidMessageLength = "Message with invalid length {0} was received.";

	public const string ReadResponseAlreadyReceived = "Read response already received.";

	public const string ReadResponseOutOfOrder = "Read response was out of order.";

	public const string NoSuchDirectory = "No such directory.";

	public const string NoSuchFile = "No such file.";

	public const string GetRawListNotSupportedOnSingleFile = "Server doesn't support retrieving GetRawList for single file, use GetInfo method instead.";

	/// <summary>
	/// Same wording as the literal that vkqdy.Seek throws for a negative position, so edit both
	/// together to keep the messages consistent.
	/// </summary>
	public const string SeekBeforeBeginning = "An attempt was made to move the position before the beginning of the stream.";

	public const string OperationNotSupported = "The requested operation is not supported.";

	/// <summary>
	/// {0} receives the extension name, which is shown in single quotes.
	/// </summary>
	public const string ExtensionNotSupported = "The '{0}' extension is not supported.";

	public const string UnableToApplyWsFtpWorkaround = "Unable to apply workaround for WS_FTP SFTPv3 bug.";

	public const string UnableToReadData = "Unable to read file data";

	public const string NoAuthenticationRequestHandler = "AuthenticationRequest event must be registered first.";

	public const string ChecksumNotSupported = "Checksum algorithm is not supported by the server.";

	/// <summary>
	/// {0} receives the name of the repeated item.
	/// </summary>
	public const string DuplicateItem = "Duplicate item '{0}' encountered.";

	public const string DateOutOfRangeForV3 = "Date is outside the range suitable for SFTP v3.";

	/// <summary>
	/// Private, so the class can never be instantiated.
	/// </summary>
	private SftpClientMessages()
	{
	}
}
