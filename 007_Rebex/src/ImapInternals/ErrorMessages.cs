/*
 * Gathers user-facing English error texts as string members of a class that cannot be
 * instantiated, since its only constructor is private and every member is static. The texts are
 * grouped by the area named in the comment above each block. Entries holding {0} or {1} are
 * composite format strings and need String.Format with enough arguments; the others contain no
 * placeholders. Because most members are const, their text is compiled into each place that reads
 * them, so changing one means rebuilding that code.
 */
using System;

namespace ImapInternals
{
	/// <summary>
	/// Miscellaneous constants.
	/// </summary>
	internal sealed class ErrorMessages
	{
		#region General errors

		// ImapException
		public const string IsDisposed = "Imap object was disposed.";
		public const string DisposedWhileRunning = "Imap object was disposed while an operation was in progress.";
		public const string OperationPending = "Another operation is pending.";
		public const string NotLocked = "Imap object is not locked.";

		public const string NotConnected = "Not connected to the server.";
		public const string AlreadyConnected = "Already connected to the server.";
		public const string CannotSend = "Cannot send command to the server because the response for previous one was not received.";
		public const string CannotRead = "Cannot read response from the server because the no command was sent previously.";
		public const string LoginRequired = "The operation cannot be performed before a successful login.";
		public const string AbortTimeout = "Abort timeout exceeded.";
		public const string Timeout = "Timeout exceeded.";
		public const string OperationAborted = "The operation was aborted.";
		public const string UnclassifiableError = "Unclassifiable IMAP error.";
		public const string ArgumentNullProxy = "Cannot set null proxy.";

		/// <summary>
		/// ImapConnection.ReadData logs that the connection closed and then throws this, with
		/// status ConnectionClosed, whenever it ends up with zero bytes read from the socket or the
		/// decompressor.
		/// </summary>
		public const string ConnectionClosed = "The server has closed the connection.";
		public const string UnexpectedResponse = "Unexpected IMAP response.";
		public const string UnexpectedExpunge = "Unexpected IMAP EXPUNGE response.";
		public const string InvalidResponse = "Invalid IMAP response.";

		// ImapException (authentication related)
		public const string PathAccessDenied = "Local path is not a file path or you do not have permission to access it.";
		public const string NoSuitableAuthentication = "None of the supported authentication methods is accepted by the server. Try using TLS/SSL connection.";
		/// <summary>
		/// {0} receives the method; the text points callers to ImapAuthentication.Auto and
		/// Imap.GetSupportedAuthenticationMethods, so it must be kept in step if either name
		/// changes.
		/// </summary>
		public const string AuthenticationMethodUnsupported = "Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
		public const string AuthenticationMethodUnknown = "Unknown authentication method.";
		public const string AlreadyAuthenticated = "Already authenticated.";
		/// <summary>
		/// {0} again holds the method name, inside single quotes.
		/// </summary>
		public const string AuthenticationMethodNeedsCredentials = "You have to specify username and password for '{0}' authentication method.";
		public const string NoMailboxSelected = "No folder is selected.";

		public const string BadDigestResponse = "Bad DIGEST-MD5 response was received from the server.";
		public const string CannotDetermineMachineDomain = "Cannot determine machine domain.";

		// ImapResponseParser
		public const string PrematureResponseEnd = "Server response ended prematurely.";
		/// <summary>
		/// {0} is the response code, placed inside single quotes.
		/// </summary>
		public const string UnknownCode = "IMAP response code '{0}' is unknown.";
		public const string UnexpectedContinuationRequest = "Unexpected continuation request received from the server.";
		public const string InvalidLiteral = "Server response contains invalid literal.";

		// ArgumentException
		public const string ArgumentMessageNotInList = "ImapFolderCollection does not contain the message.";
		public const string ArgumentMissingSearchParameters = "At least one search parameter must be specified.";
		/// <summary>
		/// This and the next three texts each take one argument, {0}, for the folder name, unique
		/// ID or sequence number they report.
		/// </summary>
		public const string ArgumentFolderAlreadyInList = "ImapFolderCollection already contains folder '{0}'.";
		public const string ArgumentFolderNotInList = "ImapFolderCollection does not contain folder '{0}'.";
		public const string ArgumentUidAlreadyInList = "ImapMessageCollection already contains message with unique ID '{0}'.";
		public const string ArgumentIdAlreadyInList = "ImapMessageCollection already contains message with sequence number '{0}'.";
		public const string ArgumentInvalidHeaderName = "Header name is invalid.";
		public const string ArgumentNoFieldsSpecified = "No fields specified.";
		public const string ArgumentSequenceNumberOutOfRange = "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.";
		public const string ArgumentLowerBoundGreaterThanUpperBound = "Lower bound is greater that upper bound.";
		/// <summary>
		/// ImapConverter.GetFlags can report Recent from server data, but AppendFlags writes only
		/// Answered, Deleted, Draft, Flagged and Seen, so Recent never reaches a formatted flag
		/// list.
		/// </summary>
		public const string ArgumentRecentFlagCannotBeSet = "The 'Recent' flag cannot be set by the client, it is assigned and cleared automatically by the server.";

		// ImapMessageSet
		public const string ArgumentUnableToEncodeCriteria = "The specified criteria contains characters that cannot be encoded using the current encoding.";
		public const string ArgumentContainsSpecialFolderCharacters = "The specified folder ame contains special wildcard characters.";

		// MimeMessageCollection
		public const string MissingMessages = "One or more messages missing.";

		// /IMAP dicardable parsing
		public const string MissingResponse = "Missing expected '{0}' response.";
		public const string ExpungeNotAllowed = "Expunge response received from the server, but it is not allowed at the moment.";
		/// <summary>
		/// {0} takes the parameter's type and {1} its index, so String.Format needs two arguments.
		/// </summary>
		public const string UnsupportedParameterType = "Unsupported parameters type '{0}' at index '{1}'.";
		/// <summary>
		/// Only {1} appears, so String.Format still needs at least two arguments or it throws
		/// FormatException; the argument at position 0 never shows in the text.
		/// </summary>
		public const string NullParameter = "Parameter at index '{1}' is null.";
		public const string NoMessageFlags = "Message has no flags.";
		/// <summary>
		/// ResponseTokenizer and ImapListNode throw this with status ParsingError when a response
		/// breaks the expected syntax, such as an unmatched parenthesis, an unterminated quoted
		/// string or a literal length without a closing brace.
		/// </summary>
		public const string ResponseUnparsable = "Unable to parse server response.";

		// Imap
		public const string FolderNotFound = "Folder not found.";
		public const string NonWritableStream = "Stream is not writable.";
		public const string NoMessageFound = "Message not found.";
		public const string NoMessageDataFound = "No message data found in response.";
		public const string InvalidUniqueId = "Specified unique ID is invalid.";
		public const string InvalidSectionId = "Specified section ID is invalid.";
		public const string ValidityCheckFailed = "Specified unique IDs do not describe messages in a single folder.";
		public const string ValidityMismatchSet = "Specified message set contains messages that do not belong to the current folder.";
		public const string ValidityMismatchUid = "Specified message unique ID is not valid in the current folder.";
		public const string MessageSetIsWrongType = "Unique IDs and sequence numbers cannot be combined in a single message set.";
		public const string DelimiterNotAvailable = "Delimiter is only available in ImapFolder objects returned by a call to Imap.GetFolderList.";
		public const string FlagsNotAvailable = "SupportedFlags and PermanentFlags properties are only available in ImapFolder object returned by Imap.CurrentFolder property.";
		public const string EmptyMessageSet = "Message set is empty.";
		/// <summary>
		/// ImapConverter.CheckKeywords formats an identical literal instead of using this constant,
		/// so editing the text here does not change that exception's message.
		/// </summary>
		public const string InvalidKeyword = "Invalid keyword '{0}'";

		// StreamHelper
		public const string StreamNotEnoughData = "Not enough data in a stream.";
		public const string StreamTooLong = "Stream is too long.";

		// ImapMessageCollection
		public const string MessageSetNoNumbers = "No message info with sequence number found in the collection.";
		public const string MessageSetNoIds = "No message info with unique IDs found in the collection.";

		/// <summary>
		/// Unlike the const members above, this is static readonly, so its value is read at run
		/// time rather than compiled into the code that uses it.
		/// </summary>
		public static readonly string WrongPlatform = "This version of Rebex IMAP does not support .NET Compact Framework. Please use the CF version.";
		#endregion

		// static class
		private ErrorMessages()
		{
		}
	}
}
