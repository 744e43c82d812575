/*
 * Holds fixed message texts as string constants for argument checks, protocol errors, connection
 * states and stream failures. The class has no state, and the constants are read through the type
 * name. Several of them match literal texts thrown in the data-connection classes:
 * UnsupportedBlockDescriptor in THM, IncomingDataOnUpload and PrematureResponse in CHM, the three
 * Stream texts in DHM, and PassiveModeNotSupported. A change made here does not change those
 * literals.
 */
namespace Rebex.Net {
  internal class VHM {
    public VHM() {
    }

    public const string ArgumentNullProxy = "Cannot set null proxy.";
    /// <summary>
    /// Argument message for a call that gives an offset without a count.
    /// </summary>
    public const string ArgumentCountRequired = "If 'offset' is specified, 'count' must be specified as well.";
    public const string ArgumentUnknownListingType = "Unknown listing type.";
    public const string ArgumentPortMismatch = "Two different server ports specified.";
    public const string ReplyTooLong = "FTP response is too long.";
    /// <summary>
    /// The {0} placeholder has to be filled with string.Format; CannotFlush, CannotParse,
    /// WebRequestNotSupported and DuplicateItem also carry one.
    /// </summary>
    public const string InvalidResponse = "Invalid FTP response ({0}).";
    public const string InvalidResponseCode = "Invalid FTP code.";
    public const string DisposedWhileRunning = "Ftp object was disposed while an operation was in progress.";
    public const string IsDisposed = "Ftp object was disposed.";
    public const string AbortTimeout = "Abort timeout exceeded.";
    public const string Timeout = "Timeout exceeded.";

    /// <summary>
    /// Extends the Timeout text with the likely cause when the server itself had to open the data
    /// connection.
    /// </summary>
    public const string TimeoutActive = "Timeout exceeded while waiting for server response. The server was probably unable to establish the active mode data connection.";
    public const string OperationAborted = "The operation was aborted.";
    public const string InvalidTransferType = "Invalid transfer type.";
    public const string InvalidItemType = "Invalid item type.";
    public const string InvalidItemFormat = "Invalid item format.";
    public const string InvalidProxyType = "Invalid proxy type.";
    public const string NonTcpIpControlSocket = "Unable to transfer data because the FTP control channel is running over a non-TCP socket.";
    public const string PathAccessDenied = "Local path is not a file path or you do not have permission to access it.";
    /// <summary>
    /// Same text that CHM.CheckResponse throws for a group 2 reply that arrives while an upload is
    /// running.
    /// </summary>
    public const string PrematureResponse = "Premature success response was received from the server even though the upload is still in progress.";
    public const string NotConnected = "Not connected to the server.";
    public const string AlreadyConnected = "Already connected to the server.";
    public const string CannotChangeBack = "Cannot change working directory back to the original location.";
    /// <summary>
    /// {0} takes the state of the Ftp object that blocks the flush.
    /// </summary>
    public const string CannotFlush = "Cannot flush control connection because the Ftp object is {0}.";
    public const string CannotSend = "Cannot send command to the server because the response for previous one was not received.";
    public const string NotAwaitingResponse = "No response from the server is expected.";
    public const string OperationPending = "Another operation is pending.";
    public const string NotLocked = "Ftp object is not locked.";
    /// <summary>
    /// Holds the same text as InvalidTransferType.
    /// </summary>
    public const string InvalidTransfer = "Invalid transfer type.";
    public const string CannotParse = "Unable to parse server response to {0} command.";
    public const string UnclassifiableError = "Unclassifiable FTP error.";
    public const string ConnectionClosed = "The server has closed the connection.";
    public const string ReceiveFailure = "Error while receiving response from the server.";
    public const string SendFailure = "Error while sending request to the server.";
    public const string TransferFailure = "Error while transferring data.";
    /// <summary>
    /// These three texts match what DHM throws from its seek, Read and Write members.
    /// </summary>
    public const string StreamSeekNotSupported = "This stream does not support seek operations.";
    public const string StreamReadNotSupported = "This stream does not support reading.";
    public const string StreamWriteNotSupported = "This stream does not support writing.";
    public const string StreamClosed = "Stream is closed.";
    public const string WebRequestNotSupported = "FtpWebRequest does not support {0}.";
    public const string WebRequestInvalidMethod = "Unsupported verb-type.";
    public const string WebRequestInvalidVerbForUpload = "Cannot send data with this verb-type.";
    public const string WebRequestOperationPending = "Cannot set the property while operation is pending.";
    public const string OperationNotSupported = "The requested operation is not supported.";
    public const string NotLogged = "Not logged on.";
    /// <summary>
    /// Same text THM.RH throws for a header cut short or a descriptor other than 0 or 0x40.
    /// </summary>
    public const string UnsupportedBlockDescriptor = "Unsupported block descriptor.";
    /// <summary>
    /// This and the next text point to the other security mode when the connection attempt fails.
    /// </summary>
    public const string TimeoutNotExplicitFtp = "Timeout exceeded while waiting for welcome message. Make sure you are connecting to an ordinary FTP or explicitly secured FTP/SSL server.";
    public const string NotImplicitFtp = "Unable to connect to an ordinary FTP or explicitly secured FTP/SSL server using implicit FTP/SSL. Try using explicit security mode instead.";
    public const string TlsThroughFtpProxy = "TLS/SSL through FTP proxy is not possible.";
    public const string NotSecured = "TLS/SSL is not currently in use.";
    public const string TlsReinitialize = "Reinitialize is not supported by this server at this time.";
    /// <summary>
    /// Same text CHM.SendRaw throws when a full 1024-byte read of server data arrives during an
    /// upload.
    /// </summary>
    public const string IncomingDataOnUpload = "Incoming data detected during upload.";
    public const string SscnNotSupportedByServers = "One or both servers do not support secure server-to-server transfers.";
    public const string SshNotSupported = "Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.";
    public const string SeekBeforeBeginning = "Cannot seek before the beginning of the file.";
    public const string SizeOrMdtmNotSupported = "It is not easily possible to determine whether a file or directory exists at this server. Multi-file operations will not work.";
    public const string NoTumbleweedServer = "No Tumbleweed server detected.";
    public const string TumbleweedBug = "Tumbleweed bug detected, cannot continue.";
    /// <summary>
    /// Same text that DHM's QH, WH and AH throw when ZG does not implement ISocketExt.
    /// </summary>
    public const string PassiveModeNotSupported = "Active mode not supported on this socket type.";
    public const string DuplicateItem = "Duplicate item '{0}' encountered.";
  }
}
