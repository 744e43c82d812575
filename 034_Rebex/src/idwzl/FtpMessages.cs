/*
 * Holds the fixed English texts for FTP errors and notices, so each text lives in one place and is
 * referred to by name. Texts that contain {0} are format templates that need one argument. The
 * rest are complete sentences used as they are.
 */
using System.Net;
using Rebex;
using Rebex.Net;

namespace idwzl
{
	/// <summary>
	/// Has no state or methods. Being const, each value is copied into every place that uses it at
	/// compile time, so a changed text takes effect only after rebuilding those users.
	/// </summary>
	internal class FtpMessages
	{
		public const string NullProxy = "Cannot set null proxy.";

		public const string OffsetWithoutCount = "If 'offset' is specified, 'count' must be specified as well.";

		public const string UnknownListingType = "Unknown listing type.";

		public const string TwoDifferentServerPorts = "Two different server ports specified.";

		public const string ResponseTooLong = "FTP response is too long.";

		/// <summary>
		/// The {0} takes one argument; if the text is used without formatting, the braces appear
		/// literally.
		/// </summary>
		public const string InvalidResponse = "Invalid FTP response ({0}).";

		public const string InvalidCode = "Invalid FTP code.";

		/// <summary>
		/// Worded for disposal during a pending operation, unlike ObjectDisposed below, which
		/// covers disposal in general.
		/// </summary>
		public const string DisposedDuringOperation = "Ftp object was disposed while an operation was in progress.";

		public const string ObjectDisposed = "Ftp object was disposed.";

		public const string AbortTimeout = "Abort timeout exceeded.";

		public const string Timeout = "Timeout exceeded.";

		/// <summary>
		/// Adds a likely cause to the plain timeout text, so it fits only the case of waiting on a
		/// reply during an active-mode transfer.
		/// </summary>
		public const string ActiveModeTimeout = "Timeout exceeded while waiting for server response. The server was probably unable to establish the active mode data connection.";

		public const string OperationAborted = "The operation was aborted.";

		public const string InvalidTransferType = "Invalid transfer type.";

		public const string InvalidItemType = "Invalid item type.";

		public const string InvalidItemFormat = "Invalid item format.";

		public const string InvalidProxyType = "Invalid proxy type.";

		public const string NonTcpControlChannel = "Unable to transfer data because the FTP control channel is running over a non-TCP socket.";

		public const string InvalidLocalPath = "Local path is not a file path or you do not have permission to access it.";

		public const string PrematureSuccessResponse = "Premature success response was received from the server even though the upload is still in progress.";

		public const string NotConnected = "Not connected to the server.";

		public const string AlreadyConnected = "Already connected to the server.";

		public const string CannotRestoreDirectory = "Cannot change working directory back to the original location.";

		/// <summary>
		/// The {0} completes the sentence with the object's current state.
		/// </summary>
		public const string CannotFlushControlConnection = "Cannot flush control connection because the Ftp object is {0}.";

		public const string PreviousResponsePending = "Cannot send command to the server because the response for previous one was not received.";

		public const string NoResponseExpected = "No response from the server is expected.";

		public const string UnsolicitedResponse = "Received unsolicited response.";

		public const string AnotherOperationPending = "Another operation is pending.";

		public const string NotLocked = "Ftp object is not locked.";

		/// <summary>
		/// Same text as InvalidTransferType; editing one does not change the other.
		/// </summary>
		public const string TransferTypeInvalid = "Invalid transfer type.";

		/// <summary>
		/// The {0} receives the name of the command whose reply could not be parsed.
		/// </summary>
		public const string UnparsableResponse = "Unable to parse server response to {0} command.";

		public const string UnclassifiableError = "Unclassifiable FTP error.";

		public const string ConnectionClosed = "The server has closed the connection.";

		public const string ReceiveError = "Error while receiving response from the server.";

		public const string SendError = "Error while sending request to the server.";

		public const string TransferError = "Error while transferring data.";

		public const string SeekNotSupported = "This stream does not support seek operations.";

		public const string ReadNotSupported = "This stream does not support reading.";

		public const string WriteNotSupported = "This stream does not support writing.";

		public const string StreamClosed = "Stream is closed.";

		/// <summary>
		/// The {0} names the feature the web request wrapper lacks.
		/// </summary>
		public const string WebRequestNotSupported = "FtpWebRequest does not support {0}.";

		public const string UnsupportedVerb = "Unsupported verb-type.";

		public const string CannotSendDataWithVerb = "Cannot send data with this verb-type.";

		public const string PropertyLockedWhilePending = "Cannot set the property while operation is pending.";

		public const string OperationNotSupported = "The requested operation is not supported.";

		public const string NotLoggedOn = "Not logged on.";

		public const string UnsupportedBlockDescriptor = "Unsupported block descriptor.";

		/// <summary>
		/// Both security texts suggest the other connection mode, so each fits only its own
		/// failure.
		/// </summary>
		public const string WelcomeMessageTimeout = "Timeout exceeded while waiting for welcome message. Make sure you are connecting to an ordinary FTP or explicitly secured FTP/SSL server.";

		public const string ImplicitSecurityFailed = "Unable to connect to an ordinary FTP or explicitly secured FTP/SSL server using implicit FTP/SSL. Try using explicit security mode instead.";

		public const string TlsThroughProxy = "TLS/SSL through FTP proxy is not possible.";

		public const string TlsNotInUse = "TLS/SSL is not currently in use.";

		public const string ReinitializeNotSupported = "Reinitialize is not supported by this server at this time.";

		public const string IncomingDataDuringUpload = "Incoming data detected during upload.";

		public const string SecureServerToServerNotSupported = "One or both servers do not support secure server-to-server transfers.";

		public const string SftpNotSupported = "Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.";

		public const string SeekBeforeBegin = "Cannot seek before the beginning of the file.";

		public const string ExistenceCheckNotPossible = "It is not easily possible to determine whether a file or directory exists at this server. Multi-file operations will not work.";

		public const string NoTumbleweedServer = "No Tumbleweed server detected.";

		public const string TumbleweedBug = "Tumbleweed bug detected, cannot continue.";

		public const string ActiveModeNotSupported = "Active mode not supported on this socket type.";

		/// <summary>
		/// The {0} is the item name; the quotes around it are already in the text.
		/// </summary>
		public const string DuplicateItem = "Duplicate item '{0}' encountered.";

		public const string ChecksumNotSupported = "Checksum algorithm is not supported by the server.";
	}
}
