/*
 * Holds the fixed English texts used for ImapException and ArgumentException in the IMAP client.
 * It also reserves bits in ImapListFields above the public values for internal markers. Texts
 * containing {0} or {1} are composite-format patterns; CheckKeywords, for instance, fills
 * InvalidKeyword with the rejected keyword before throwing. ParseError is the text that the
 * response tokenizer, the list parser and ParseUidSet report, paired with
 * ImapExceptionStatus.ParsingError.
 */
using System;
using Rebex.Net;

namespace lagni
{
	/// <summary>
	/// Each text is a const and is substituted at every use when compiled. The status an exception
	/// carries is chosen separately at each throw site, so a text does not determine the status.
	/// </summary>
	internal static class ErrorText
	{
		/// <summary>
		/// This group covers object lifetime and call order: disposal, a missing lock and
		/// connection state. It also covers a command sent before the previous response was read,
		/// and a response read with no command pending.
		/// </summary>
		public const string ObjectDisposed = "Imap object was disposed.";
		public const string DisposedDuringOperation = "Imap object was disposed while an operation was in progress.";
		public const string NotLocked = "Imap object is not locked.";
		public const string NotConnected = "Not connected to the server.";
		public const string AlreadyConnected = "Already connected to the server.";
		public const string ResponsePending = "Cannot send command to the server because the response for previous one was not received.";
		public const string NoCommandSent = "Cannot read response from the server because the no command was sent previously.";
		public const string LoginRequired = "The operation cannot be performed before a successful login.";
		public const string AbortTimeout = "Abort timeout exceeded.";
		public const string Timeout = "Timeout exceeded.";
		public const string OperationAborted = "The operation was aborted.";
		public const string UnclassifiableError = "Unclassifiable IMAP error.";
		public const string NullProxy = "Cannot set null proxy.";
		public const string ConnectionClosed = "The server has closed the connection.";
		public const string UnexpectedResponse = "Unexpected IMAP response.";
		public const string UnexpectedResponseKind = "Unexpected IMAP {0} response.";
		public const string InvalidResponse = "Invalid IMAP response.";
		/// <summary>
		/// These are the authentication texts; each '{0}' slot takes an authentication method name.
		/// The two 'not supported' variants separate a method the client does not support from one
		/// the server does not offer.
		/// </summary>
		public const string NoAuthenticationMethodAccepted = "None of the supported authentication methods is accepted by the server. Try using TLS/SSL connection.";
		public const string AuthenticationMethodNotSupported = "Authentication method '{0}' is not supported. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
		public const string AuthenticationMethodNotSupportedByServer = "Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
		public const string UnknownAuthenticationMethod = "Unknown authentication method.";
		public const string AlreadyAuthenticated = "Already authenticated.";
		public const string CredentialsRequired = "You have to specify username and password for '{0}' authentication method.";
		public const string TokenRequired = "You have to specify token for '{0}' authentication method.";
		public const string NotTokenBased = "Authentication method '{0}' is not token-based.";
		public const string NoFolderSelected = "No folder is selected.";
		public const string BadDigestMD5Response = "Bad DIGEST-MD5 response was received from the server.";
		public const string UnknownMachineDomain = "Cannot determine machine domain.";
		public const string ResponseEndedPrematurely = "Server response ended prematurely.";
		public const string UnknownResponseCode = "IMAP response code '{0}' is unknown.";
		public const string UnexpectedContinuation = "Unexpected continuation request received from the server.";
		public const string InvalidLiteral = "Server response contains invalid literal.";
		/// <summary>
		/// In the collection texts, the '{0}' slot takes the folder name, unique ID or sequence
		/// number that is duplicated or missing.
		/// </summary>
		public const string FolderCollectionMissingMessage = "ImapFolderCollection does not contain the message.";
		public const string NoSearchParameter = "At least one search parameter must be specified.";
		public const string FolderAlreadyInCollection = "ImapFolderCollection already contains folder '{0}'.";
		public const string FolderNotInCollection = "ImapFolderCollection does not contain folder '{0}'.";
		public const string DuplicateUniqueId = "ImapMessageCollection already contains message with unique ID '{0}'.";
		public const string DuplicateSequenceNumber = "ImapMessageCollection already contains message with sequence number '{0}'.";
		public const string InvalidHeaderName = "Header name is invalid.";
		public const string NoFieldsSpecified = "No fields specified.";
		public const string CannotExcludeUniqueId = "Cannot exclude specified unique ID from the range.";
		public const string CannotExcludeSequenceNumber = "Cannot exclude specified sequence number from the range.";
		/// <summary>
		/// States the accepted sequence-number bounds: above 0 and below Int32.MaxValue.
		/// </summary>
		public const string SequenceNumberOutOfRange = "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.";
		public const string LowerBoundGreater = "Lower bound is greater that upper bound.";
		public const string RecentFlagNotSettable = "The 'Recent' flag cannot be set by the client, it is assigned and cleared automatically by the server.";
		public const string CriteriaNotEncodable = "The specified criteria contains characters that cannot be encoded using the current encoding.";
		public const string FolderNameWildcards = "The specified folder name contains special wildcard characters.";
		public const string PurgeRequiresUniqueIds = "Purge method only accepts message sets based on unique IDs.";
		public const string PurgeRequiresUidPlus = "Purge method can only accept message sets on servers that support the UIDPLUS extension.";
		public const string MessagesMissing = "One or more messages missing.";
		public const string MissingExpectedResponse = "Missing expected '{0}' response.";
		public const string ExpungeNotAllowed = "Expunge response received from the server, but it is not allowed at the moment.";
		/// <summary>
		/// UnsupportedParameterType takes two slots, the type name and then the index, while
		/// NullParameter takes only the index.
		/// </summary>
		public const string UnsupportedParameterType = "Unsupported parameters type '{0}' at index '{1}'.";
		public const string NullParameter = "Parameter at index '{0}' is null.";
		public const string NoMessageFlags = "Message has no flags.";
		/// <summary>
		/// One message covers every malformed response token: unbalanced parentheses, an
		/// unterminated quote, a bad literal size and a bad UID set.
		/// </summary>
		public const string ParseError = "Unable to parse server response.";
		public const string FolderNotFound = "Folder not found.";
		public const string StreamNotWritable = "Stream is not writable.";
		public const string MessageNotFound = "Message not found.";
		public const string NoMessageData = "No message data found in response.";
		public const string PartDownloadError = "Error while downloading message part.";
		public const string InvalidUniqueId = "Specified unique ID is invalid.";
		public const string InvalidSectionId = "Specified section ID is invalid.";
		public const string UniqueIdsNotInSingleFolder = "Specified unique IDs do not describe messages in a single folder.";
		public const string MessagesNotInCurrentFolder = "Specified message set contains messages that do not belong to the current folder.";
		public const string UniqueIdNotValidInFolder = "Specified message unique ID is not valid in the current folder.";
		public const string MixedMessageSet = "Unique IDs and sequence numbers cannot be combined in a single message set.";
		public const string DelimiterUnavailable = "Delimiter is only available in ImapFolder objects returned by a call to Imap.GetFolderList.";
		public const string FlagsUnavailable = "SupportedFlags and PermanentFlags properties are only available in ImapFolder object returned by Imap.CurrentFolder property.";
		public const string EmptyMessageSet = "Message set is empty.";
		/// <summary>
		/// CheckKeywords fills this with the rejected keyword and throws it as an
		/// ArgumentException.
		/// </summary>
		public const string InvalidKeyword = "Invalid keyword '{0}'";
		public const string NotEnoughData = "Not enough data in a stream.";
		public const string StreamTooLong = "Stream is too long.";
		public const string NoSequenceNumberInfo = "No message info with sequence number found in the collection.";
		public const string NoUniqueIdInfo = "No message info with unique IDs found in the collection.";
		public const string ImplicitSslFailed = "Unable to connect to an ordinary IMAP or explicitly secured IMAP/SSL server using implicit IMAP/SSL. Try using explicit security mode instead.";
		public const string SslRefused = "Server refused the connection when SSL negotiation was just about to start.";
		/// <summary>
		/// The last three texts concern the UIDONLY and PARTIAL extensions. PARTIAL has separate
		/// texts for a server lacking it and for a client that has not enabled it.
		/// </summary>
		public const string SequenceNumbersWithUidOnly = "Cannot use sequence numbers when UIDONLY extension is enabled.";
		public const string PartialNotSupported = "Cannot use page view, server does not support PARTIAL extension.";
		public const string PartialNotEnabled = "Cannot use page view, PARTIAL extension is not enabled at the client.";
	}

	/// <summary>
	/// Splits ImapListFields into a low range for public values and higher bits for internal
	/// markers.
	/// </summary>
	internal static class ImapListFieldsInternal
	{
		/// <summary>
		/// FieldsMask is 0x0fffffff, and every public member, the largest being MessageStructure at
		/// 2048, fits inside it. ANDing a value with the mask therefore strips the internal bits
		/// and keeps only the public fields.
		/// </summary>
		public const ImapListFields FieldsMask = (ImapListFields)0x0fffffff;

		/// <summary>
		/// InternalFlagA is 0x10000000, the lowest bit outside FieldsMask, so it never overlaps a
		/// public value.
		/// </summary>
		public const ImapListFields InternalFlagA = (ImapListFields)0x10000000;

		/// <summary>
		/// InternalFlagB is 0x20000000, also outside FieldsMask and distinct from InternalFlagA.
		/// </summary>
		public const ImapListFields InternalFlagB = (ImapListFields)0x20000000;

		/// <summary>
		/// InternalFlagSet is 0x50000000: InternalFlagA (0x10000000) plus 0x40000000. It does not
		/// include InternalFlagB, so testing for the whole set differs from testing either single
		/// bit.
		/// </summary>
		public const ImapListFields InternalFlagSet = (ImapListFields)0x50000000;
	}
}
