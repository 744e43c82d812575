using System;

namespace Rebex.Net {
	/// <summary>
	/// Contains strings to be used in explanations in exceptions.
	/// </summary>
	/// <remarks>
	/// This class is internally used by Rebex for .NET.
	/// </remarks>
	class SftpStrings {
		/// <summary>
		/// Holds the file name as placeholder {0}, so callers must format it with one argument
		/// before throwing.
		/// </summary>
		public const string ArgumentItemAlreadyInList = "SftpItemCollection already contains file '{0}'.";
		public const string ArgumentFileNotInList = "SftpItemCollection does not contain file '{0}'.";
		/// <summary>
		/// Unlike the file variant above, this text has no placeholder and is used as it stands.
		/// </summary>
		public const string ArgumentItemNotInList = "SftpItemCollection does not contain the item.";

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string ArgumentIllegalMask = "Illegal characters in mask.";

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string ArgumentIllegalPath = "Illegal characters in path.";

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string Timeout = "Timeout exceeded.";

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string OperationAborted = "The operation was aborted.";
		
		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string DisposedWhileRunning = "Sftp object was disposed while an operation was in progress.";
		
		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string MissingCredentials = "Either private key or password must be specified.";
		
		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string NotConnected = "Not connected to the server.";
		
		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string NotAuthenticated = "Not authenticated to the server.";

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string ConnectInProgress = "Already connecting to the server.";

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string AlreadyConnected = "Already connected to the server.";

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string AlreadyAuthenticated = "Already authenticated to the server.";

		/// <summary>
		/// GSSAPI authentication cannot proceed without a target host name, so this text covers an
		/// empty name as well as a missing one.
		/// </summary>
		public const string TargetNameNeeded = "Target host name needs to be specified for GSSAPI authentication.";

		/// <summary>
		/// String constant, used as a part of error logging.
		/// </summary>
		public const string UnclassifiableError = "Unclassifiable SFTP error.";
		
		/// <summary>
		/// String constant, used as a part of error logging.
		/// </summary>
		public const string ConnectionClosed = "The server has closed the connection.";

		/// <summary>
		/// String constant, used as a part of error logging.
		/// </summary>
		public const string MismatchedNameMessage = "A name reply with a single item was expected.";

		/// <summary>
		/// String constant, used as a part of error logging.
		/// </summary>
		public const string UnexpectedMessage = "Unexpected reply {0} was received.";

		/// <summary>
		/// String constant, used as a part of error logging.
		/// </summary>
		public const string UnsupportedMessage = "Unsupported reply {0} was received.";

		/// <summary>
		/// String constant, used as a part of error logging.
		/// </summary>
		public const string UnexpectedReplyId = "Reply for an unknown request was received.";
		
		/// <summary>
		/// String constant, used as a part of error logging.
		/// </summary>
		public const string InvalidMessageLength = "Message with invalid length {0} was received.";
		
		/// <summary>
		/// String constant, used as a part of error logging.
		/// </summary>
		public const string NoSuchDirectory = "No such directory.";

		/// <summary>
		/// String constant, used as a part of error logging.
		/// </summary>
		public const string NoSuchFile = "No such file.";
		
		/// <summary>
		/// String constant, used as a part of error logging.
		/// </summary>
		public const string GetRawListNotSupportedOnSingleFile = "Server doesn't support retrieving GetRawList for single file, use GetInfo method instead.";

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string WrongPlatform = "This version of Rebex SFTP does not support .NET Compact Framework. Please use the CF version.";

		#region System.IO.Stream

		/// <summary>
		/// String constant, used as a part of error logging.
		/// </summary>
		public const string SeekBeforeBeginning = "An attempt was made to move the position before the beginning of the stream.";

		/// <summary>
		/// String constant, used as a part of error logging.
		/// </summary>
		public const string OperationNotSupported = "The requested operation is not supported.";

		#endregion

		#region bugfixes

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string UnableToApplyWsFtpWorkaround = "Unable to apply workaround for WS_FTP SFTPv3 bug.";

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string PathAccessDenied = "Local path is not a file path or you do not have permission to access it.";

		#endregion

        #region SftpStream

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string NotSeekable = "Stream is not seekable.";

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string NotWritable = "Stream is not writable.";

		/// <summary>
		/// String constant, used as a part of description of an exception.
		/// </summary>
		public const string NotReadable = "Stream is not readable.";

		#endregion

		/// <summary>
		/// The private constructor keeps the class from being instantiated, because it only carries
		/// constants. Being const, each string is copied into callers at compile time, so a changed
		/// text reaches them only when they are rebuilt.
		/// </summary>
		private SftpStrings() {
		}
	}
}
