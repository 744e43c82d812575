using System;

namespace Rebex.Net
{
	// Error message texts
	internal class ERT
	{
		/// <summary>
		/// Error message texts shared across the library.
		/// </summary>
		public const string I = "Cannot set null proxy.";

		public const string C = "If 'offset' is specified, 'count' must be specified as well.";
		public const string T = "Unknown listing type.";
		public const string Q = "Two different server ports specified.";
		public const string R = "FTP response is too long.";
		public const string Z = "Invalid FTP response ({0}).";
		public const string V = "Invalid FTP code.";
		public const string L = "Ftp object was disposed while an operation was in progress.";
		public const string B = "Ftp object was disposed.";
		public const string U = "Abort timeout exceeded.";
		public const string M = "Timeout exceeded.";
		public const string O = "Timeout exceeded while waiting for server response. The server was probably unable to establish the active mode data connection.";
		public const string W = "The operation was aborted.";

		public const string N = "Invalid transfer type.";
		public const string J = "Invalid item type.";
		public const string D = "Invalid item format.";
		public const string A = "Invalid proxy type.";
		public const string IC = "Unable to transfer data because the FTP control channel is running over a non-TCP socket.";

		public const string KC = "Local path is not a file path or you do not have permission to access it.";

		public const string HC = "Premature success response was received from the server even though the upload is still in progress.";

		// Connection
		public const string TC = "Not connected to the server.";
		public const string QC = "Already connected to the server.";

		// General
		public const string RC = "Cannot change working directory back to the original location.";
		public const string ZC = "Cannot flush control connection because the Ftp object is {0}.";
		public const string VC = "Cannot send command to the server because the response for previous one was not received.";
		public const string LC = "No response from the server is expected.";
		public const string BC = "Another operation is pending.";
		public const string FC = "Ftp object is not locked.";

		// Listing
		public const string UC = "Invalid transfer type.";
		public const string MC = "Unable to parse server response to {0} command.";
		public const string YC = "Unclassifiable FTP error.";
		public const string OC = "The server has closed the connection.";

		// Communication/IO
		public const string GC = "Error while receiving response from the server.";
		public const string WC = "Error while sending request to the server.";
		public const string EC = "Error while transferring data.";

		// Streams
		public const string NC = "This stream does not support seek operations.";
		public const string XC = "This stream does not support reading.";
		public const string SC = "This stream does not support writing.";
		public const string JC = "Stream is closed.";

		// FtpWebRequest-specific
		public const string PC = "FtpWebRequest does not support {0}.";
		public const string DC = "Unsupported verb-type.";
		public const string AC = "Cannot send data with this verb-type.";

		public const string IK = "Cannot set the property while operation is pending.";
		public const string CK = "The requested operation is not supported.";
		public const string KK = "Not logged on.";
		/// <summary>
		/// Used when a block header is cut short or has a descriptor other than 0 or 64.
		/// </summary>
		public const string HK = "Unsupported block descriptor.";

		public const string TK = "Timeout exceeded while waiting for welcome message. Make sure you are connecting to an ordinary FTP or explicitly secured FTP/SSL server.";
		public const string QK = "Unable to connect to an ordinary FTP or explicitly secured FTP/SSL server using implicit FTP/SSL. Try using explicit security mode instead.";
		public const string RK = "TLS/SSL through FTP proxy is not possible.";
		public const string ZK = "TLS/SSL is not currently in use.";
		public const string VK = "Reinitialize is not supported by this server at this time.";
		/// <summary>
		/// Same text as the literal thrown in GRT.SendData.
		/// </summary>
		public const string LK = "Incoming data detected during upload.";
		public const string BK = "One or both servers do not support secure server-to-server transfers.";
		public const string FK = "Rebex FTP/SSL does not support SFTP/SSH protocol. Use Rebex SFTP or SSH component instead.";
		public const string UK = "Cannot seek before the beginning of the file.";
		public const string MK = "It is not easily possible to determine whether a file or directory exists at this server. Multi-file operations will not work.";

		public const string YK = "No Tumbleweed server detected.";
		public const string GK = "Tumbleweed bug detected, cannot continue.";
	}

}
