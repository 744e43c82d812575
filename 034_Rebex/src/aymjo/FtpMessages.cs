/*
 * English message texts held as string constants. Because they are const, the compiler copies each
 * value into every place that uses it. Texts that contain {0} keep the placeholder literally
 * unless the caller formats them with a value.
 */
using System.IO;
using Rebex;
using Rebex.Net;

namespace aymjo
{
	internal class FtpMessages
	{
		public const string NullProxy = "Cannot set null proxy.";

		/// <summary>
		/// The two argument names are written into the text and are not filled in from a value.
		/// </summary>
		public const string OffsetWithoutCount = "If 'offset' is specified, 'count' must be specified as well.";

		public const string UnknownListingType = "Unknown listing type.";

		public const string TwoServerPorts = "Two different server ports specified.";

		public const string ResponseTooLong = "FTP response is too long.";

		/// <summary>
		/// {0} takes the invalid response, or whatever value the caller formats into it.
		/// </summary>
		public const string InvalidResponse = "Invalid FTP response ({0}).";

		public const string InvalidCode = "Invalid FTP code.";

		public const string DisposedDuringOperation = "Ftp object was disposed while an operation was in progress.";

		public const string ObjectDisposed = "Ftp object was disposed.";

		public const string AbortTimeout = "Abort timeout exceeded.";

		public const string Timeout = "Timeout exceeded.";

		public const string ActiveModeTimeout = "Timeout exceeded while waiting for server response. The server was probably unable to establish the active mode data connection.";

		public const string OperationAborted = "The operation was aborted.";

		/// <summary>
		/// Holds the same text as TransferTypeInvalid, so changing only one makes the two differ.
		/// </summary>
		public const string InvalidTransferType = "Invalid transfer type.";

		public const string InvalidItemType = "Invalid item type.";

		public const string InvalidItemFormat = "Invalid item format.";

		public const string InvalidProxyType = "Invalid proxy type.";

		public const string NonTcpControlChannel = "Unable to transfer data because the FTP control channel is running over a non-TCP socket.";

		public const string InvalidLocalPath = "Local path is not a file path or you do not have permission to access it.";

		public const string PrematureSuccess = "Premature success response was received from the server even though the upload is still in progress.";

		public const string NotConnected = "Not connected to the server.";

		public const string AlreadyConnected = "Already connected to the server.";

		public const string CannotRestoreDirectory = "Cannot change working directory back to the original location.";

		/// <summary>
		/// {0} is filled with a word describing the Ftp object's state.
		/// </summary>
		public const string CannotFlush = "Cannot flush control connection because the Ftp object is {0}.";

		public const string PreviousResponsePending = "Cannot send command to the server because the response for previous one was not received.";

		public const string NoResponseExpected = "No response from the server is expected.";

		public const string UnsolicitedResponse = "Received unsolicited response.";

		public const string OperationPending = "Another operation is pending.";

		public const string NotLocked = "Ftp object is not locked.";

		public const string TransferTypeInvalid = "Invalid transfer type.";

		/// <summary>
		/// {0} takes a command name.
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
		/// {0} takes the name of the unsupported member or feature.
		/// </summary>
		public const string WebRequestNotSupported = "FtpWebRequest does not support {0}.";

		public const string UnsupportedVerb = "Unsupported verb-type.";

		public const string VerbCannotSendData = "Cannot send data with this verb-type.";

		public const string PropertyLocked = "Cannot set the property while operation is pending.";

		public const string OperationNotSupported = "The requested operation is not supported.";

		public const string NotLoggedOn = "Not logged on.";

		/// <summary>
		/// DownloadDataStream writes this text as its own literal and does not use the constant, so
		/// editing it here does not change the messages thrown there.
		/// </summary>
		public const string UnsupportedBlockDescriptor = "Unsupported block descriptor.";

		public const string WelcomeTimeout = "Timeout exceeded while waiting for welcome message. Make sure you are connecting to an ordinary FTP or explicitly secured FTP/SSL server.";

		public const string ImplicitSecurityFailed = "Unable to connect to an ordinary FTP or explicitly secured FTP/SSL server using implicit FTP/SSL. Try using explicit security mode instead.";

		public const string TlsThroughProxy = "TLS/SSL through FTP proxy is not possible.";

		public const string TlsNotInUse = "TLS/SSL is not currently in use.";

		public const string ReinitializeNotSupported = "Reinitialize is not supported by this server at this time.";

		public const string IncomingDataDuringUpload = "Incoming data detected during upload.";

		public const string SecureServerToServerUnsupported = "One or both servers do not support secure server-to-server transfers.";

		public const string SshNotSupported = "Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.";

		public const string SeekBeforeBegin = "Cannot seek before the beginning of the file.";

		public const string ExistenceCheckUnsupported = "It is not easily possible to determine whether a file or directory exists at this server. Multi-file operations will not work.";

		public const string NoTumbleweedServer = "No Tumbleweed server detected.";

		public const string TumbleweedBug = "Tumbleweed bug detected, cannot continue.";

		public const string ActiveModeUnsupported = "Active mode not supported on this socket type.";

		/// <summary>
		/// The placeholder sits inside single quotes, so the formatted item name appears quoted.
		/// </summary>
		public const string DuplicateItem = "Duplicate item '{0}' encountered.";

		public const string ChecksumUnsupported = "Checksum algorithm is not supported by the server.";

		/// <summary>
		/// The class has no instance members, so an instance carries no state; the constants are
		/// used through the type name.
		/// </summary>
		public FtpMessages()
		{
		}
	}
}
