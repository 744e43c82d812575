/*
 * Holds fixed English message texts for exceptions raised by the SFTP client code, as compile-time
 * constants grouped in one class.
 */
namespace wWGvS
{
	/// <summary>
	/// Only constants are declared, and the private constructor stops any instance from being made,
	/// so members are read as Resources.Name.
	/// </summary>
	class Resources
	{
		/// <summary>
		/// The {0} placeholder takes the file name through string.Format, as SftpItemCollection.Add
		/// does with an identical literal and item.Name under the invariant culture.
		/// </summary>
		public const string ArgumentItemAlreadyInList									= "SftpItemCollection already contains file '{0}'.";
		public const string ArgumentFileNotInList										= "SftpItemCollection does not contain file '{0}'.";
		public const string ArgumentItemNotInList										= "SftpItemCollection does not contain the item.";
		public const string ArgumentIllegalMask											= "Illegal characters in mask.";
		/// <summary>
		/// SftpItemCollection.GetFilter throws an ArgumentException with this same text when a
		/// wildcard comes before the last slash; it writes the text as a literal, so editing this
		/// constant alone does not change that message.
		/// </summary>
		public const string ArgumentIllegalPath											= "Illegal characters in path.";
		public const string Timeout														= "Timeout exceeded.";
		public const string OperationAborted											= "The operation was aborted.";
		public const string DisposedWhileRunning										= "Sftp object was disposed while an operation was in progress.";
		public const string MissingCredentials											= "Either private key or password must be specified.";
		public const string NotConnected												= "Not connected to the server.";
		public const string NotAuthenticated											= "Not authenticated to the server.";
		public const string ConnectInProgress											= "Already connecting to the server.";
		public const string AlreadyConnected											= "Already connected to the server.";
		public const string AlreadyAuthenticated										= "Already authenticated to the server.";
		public const string TargetNameNeeded											= "Target host name needs to be specified for GSSAPI authentication.";
		public const string UnclassifiableError											= "Unclassifiable SFTP error.";
		public const string ConnectionClosed											= "The server has closed the connection.";
		public const string MismatchedNameMessage										= "A name reply with a single item was expected.";
		/// <summary>
		/// This message and the two after it each carry one {0} placeholder, so callers must supply
		/// at least one format argument or string.Format throws a FormatException.
		/// </summary>
		public const string UnexpectedMessage											= "Unexpected reply {0} was received.";
		public const string UnsupportedMessage											= "Unsupported reply {0} was received.";
		public const string UnexpectedReplyId											= "Reply for an unknown request was received.";
		public const string InvalidMessageLength										= "Message with invalid length {0} was received.";
		public const string NoSuchDirectory												= "No such directory.";
		public const string NoSuchFile													= "No such file.";
		public const string GetRawListNotSupportedOnSingleFile							= "Server doesn't support retrieving GetRawList for single file, use GetInfo method instead.";
		public const string WrongPlatform												= "This version of Rebex SFTP does not support .NET Compact Framework. Please use the CF version.";
		/// <summary>
		/// Matches the IOException text that SftpStream.Seek throws for a negative target position,
		/// which is also written there as a literal.
		/// </summary>
		public const string SeekBeforeBeginning											= "An attempt was made to move the position before the beginning of the stream.";
		public const string OperationNotSupported										= "The requested operation is not supported.";
		public const string UnableToApplyWsFtpWorkaround								= "Unable to apply workaround for WS_FTP SFTPv3 bug.";

		private Resources ()
		{
		}
	}
}
