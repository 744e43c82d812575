namespace Rebex.Net {
  /// <summary>
  /// Message texts. Several of them also appear inline in the stream classes and must match there.
  /// </summary>
  internal class VHM {
    public VHM() {
    }

    public const string N = "Cannot set null proxy.";
    public const string M = "If 'offset' is specified, 'count' must be specified as well.";
    public const string U = "Unknown listing type.";
    public const string I = "Two different server ports specified.";
    public const string Q = "FTP response is too long.";
    public const string L = "Invalid FTP response ({0}).";
    public const string O = "Invalid FTP code.";
    public const string D = "Ftp object was disposed while an operation was in progress.";
    public const string C = "Ftp object was disposed.";
    public const string J = "Abort timeout exceeded.";
    public const string B = "Timeout exceeded.";

    public const string PE = "Timeout exceeded while waiting for server response. The server was probably unable to establish the active mode data connection.";
    public const string EE = "The operation was aborted.";
    public const string ZE = "Invalid transfer type.";
    public const string GE = "Invalid item type.";
    public const string NE = "Invalid item format.";
    public const string ME = "Invalid proxy type.";
    public const string YE = "Unable to transfer data because the FTP control channel is running over a non-TCP socket.";
    public const string UE = "Local path is not a file path or you do not have permission to access it.";
    public const string IE = "Premature success response was received from the server even though the upload is still in progress.";
    public const string HE = "Not connected to the server.";
    public const string XE = "Already connected to the server.";
    public const string FE = "Cannot change working directory back to the original location.";
    public const string KE = "Cannot flush control connection because the Ftp object is {0}.";
    public const string SE = "Cannot send command to the server because the response for previous one was not received.";
    public const string QE = "No response from the server is expected.";
    public const string WE = "Another operation is pending.";
    public const string AE = "Ftp object is not locked.";
    public const string LE = "Invalid transfer type.";
    public const string OE = "Unable to parse server response to {0} command.";
    public const string DE = "Unclassifiable FTP error.";
    public const string CE = "The server has closed the connection.";
    public const string TE = "Error while receiving response from the server.";
    public const string VE = "Error while sending request to the server.";
    public const string RE = "Error while transferring data.";
    public const string JE = "This stream does not support seek operations.";
    public const string BE = "This stream does not support reading.";
    public const string PZ = "This stream does not support writing.";
    public const string EZ = "Stream is closed.";
    public const string ZZ = "FtpWebRequest does not support {0}.";
    public const string GZ = "Unsupported verb-type.";
    public const string NZ = "Cannot send data with this verb-type.";
    public const string MZ = "Cannot set the property while operation is pending.";
    public const string YZ = "The requested operation is not supported.";
    public const string UZ = "Not logged on.";
    public const string IZ = "Unsupported block descriptor.";
    public const string HZ = "Timeout exceeded while waiting for welcome message. Make sure you are connecting to an ordinary FTP or explicitly secured FTP/SSL server.";
    public const string XZ = "Unable to connect to an ordinary FTP or explicitly secured FTP/SSL server using implicit FTP/SSL. Try using explicit security mode instead.";
    public const string FZ = "TLS/SSL through FTP proxy is not possible.";
    public const string KZ = "TLS/SSL is not currently in use.";
    public const string SZ = "Reinitialize is not supported by this server at this time.";
    public const string QZ = "Incoming data detected during upload.";
    public const string WZ = "One or both servers do not support secure server-to-server transfers.";
    public const string AZ = "Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.";
    public const string LZ = "Cannot seek before the beginning of the file.";
    public const string OZ = "It is not easily possible to determine whether a file or directory exists at this server. Multi-file operations will not work.";
    public const string DZ = "No Tumbleweed server detected.";
    public const string CZ = "Tumbleweed bug detected, cannot continue.";
    public const string TZ = "Active mode not supported on this socket type.";
    public const string VZ = "Duplicate item '{0}' encountered.";
  }
}
