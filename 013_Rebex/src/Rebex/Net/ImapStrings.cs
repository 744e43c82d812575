using System;

namespace Rebex.Net
{
	/// <remarks/>
	internal static class ImapStrings
	{
		/// <remarks/>
		public const string IsDisposed                        = "Imap object was disposed.";
		/// <remarks/>
		public const string DisposedWhileRunning              = "Imap object was disposed while an operation was in progress.";
		/// <remarks/>
		public const string NotLocked                         = "Imap object is not locked.";
		/// <remarks/>
		public const string NotConnected                      = "Not connected to the server.";
		/// <remarks/>
		public const string AlreadyConnected                  = "Already connected to the server.";
		/// <remarks/>
		public const string CannotSend                        = "Cannot send command to the server because the response for previous one was not received.";
		/// <remarks/>
		public const string CannotRead                        = "Cannot read response from the server because the no command was sent previously.";
		/// <remarks/>
		public const string LoginRequired                     = "The operation cannot be performed before a successful login.";
		/// <remarks/>
		public const string AbortTimeout                      = "Abort timeout exceeded.";
		/// <remarks/>
		public const string Timeout                           = "Timeout exceeded.";
		/// <remarks/>
		public const string OperationAborted                  = "The operation was aborted.";
		/// <remarks/>
		public const string UnclassifiableError               = "Unclassifiable IMAP error.";
		/// <remarks/>
		public const string ArgumentNullProxy                 = "Cannot set null proxy.";
		/// <remarks/>
		public const string ConnectionClosed                  = "The server has closed the connection.";
		/// <remarks/>
		public const string UnexpectedResponse                = "Unexpected IMAP response.";
		/// <remarks/>
		public const string UnexpectedExpunge                 = "Unexpected IMAP {0} response.";
		/// <remarks/>
		public const string InvalidResponse                   = "Invalid IMAP response.";
		/// <remarks/>
		public const string NoSuitableAuthentication          = "None of the supported authentication methods is accepted by the server. Try using TLS/SSL connection.";
		/// <remarks/>
		public const string AuthenticationMethodUnsupported         = "Authentication method '{0}' is not supported. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
		/// <remarks/>
		public const string AuthenticationMethodUnsupportedByServer = "Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
		/// <remarks/>
		public const string AuthenticationMethodUnknown       = "Unknown authentication method.";
		/// <remarks/>
		public const string AlreadyAuthenticated               = "Already authenticated.";
		/// <remarks/>
		public const string AuthenticationMethodNeedsCredentials = "You have to specify username and password for '{0}' authentication method.";
		/// <remarks/>
		public const string AuthenticationMethodNeedsToken     = "You have to specify token for '{0}' authentication method.";
		/// <remarks/>
		public const string AuthenticationMethodNotTokenBased     = "Authentication method '{0}' is not token-based.";
		/// <remarks/>
		public const string NoMailboxSelected                 = "No folder is selected.";
		/// <remarks/>
		public const string BadDigestResponse                 = "Bad DIGEST-MD5 response was received from the server.";
		/// <remarks/>
		public const string CannotDetermineMachineDomain      = "Cannot determine machine domain.";
		/// <remarks/>
		public const string PrematureResponseEnd              = "Server response ended prematurely.";
		/// <remarks/>
		public const string UnknownCode                       = "IMAP response code '{0}' is unknown.";
		/// <remarks/>
		public const string UnexpectedContinuationRequest     = "Unexpected continuation request received from the server.";
		/// <remarks/>
		public const string InvalidLiteral                    = "Server response contains invalid literal.";

		// Argument exceptions
		/// <remarks/>
		public const string ArgumentMessageNotInList             = "ImapFolderCollection does not contain the message.";
		/// <remarks/>
		public const string ArgumentMissingSearchParameters      = "At least one search parameter must be specified.";
		/// <remarks/>
		public const string ArgumentFolderAlreadyInList          = "ImapFolderCollection already contains folder '{0}'.";
		/// <remarks/>
		public const string ArgumentFolderNotInList              = "ImapFolderCollection does not contain folder '{0}'.";
		/// <remarks/>
		public const string ArgumentUidAlreadyInList             = "ImapMessageCollection already contains message with unique ID '{0}'.";
		/// <remarks/>
		public const string ArgumentIdAlreadyInList              = "ImapMessageCollection already contains message with sequence number '{0}'.";
		/// <remarks/>
		public const string ArgumentInvalidHeaderName            = "Header name is invalid.";
		/// <remarks/>
		public const string ArgumentNoFieldsSpecified            = "No fields specified.";
		/// <remarks/>
		public const string ArgumentUniqueIdCannotExclude        = "Cannot exclude specified unique ID from the range.";
		/// <remarks/>
		public const string ArgumentSequenceNumberCannotExclude  = "Cannot exclude specified sequence number from the range.";
		/// <remarks/>
		public const string ArgumentSequenceNumberOutOfRange     = "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.";
		/// <remarks/>
		public const string ArgumentLowerBoundGreaterThanUpperBound = "Lower bound is greater that upper bound.";
		/// <remarks/>
		public const string ArgumentRecentFlagCannotBeSet        = "The 'Recent' flag cannot be set by the client, it is assigned and cleared automatically by the server.";
		/// <remarks/>
		public const string ArgumentUnableToEncodeCriteria       = "The specified criteria contains characters that cannot be encoded using the current encoding.";
		/// <remarks/>
		public const string ArgumentContainsSpecialFolderCharacters     = "The specified folder name contains special wildcard characters.";
		/// <remarks/>
		public const string ArgumentExpungeMessageSetOnlySupportsUids   = "Purge method only accepts message sets based on unique IDs.";
		/// <remarks/>
		public const string ExpungeMessageSetNotSupported               = "Purge method can only accept message sets on servers that support the UIDPLUS extension.";
		/// <remarks/>
		public const string MissingMessages                      = "One or more messages missing.";
		/// <remarks/>
		public const string MissingResponse                      = "Missing expected '{0}' response.";
		/// <remarks/>
		public const string ExpungeNotAllowed                    = "Expunge response received from the server, but it is not allowed at the moment.";
		/// <remarks/>
		public const string UnsupportedParameterType             = "Unsupported parameters type '{0}' at index '{1}'.";
		/// <remarks/>
		public const string NullParameter                        = "Parameter at index '{0}' is null.";

		/// <remarks/>
		public const string NoMessageFlags                       = "Message has no flags.";


		/// <remarks/>
		public const string ResponseUnparsable                   = "Unable to parse server response.";
		/// <remarks/>
		public const string FolderNotFound                       = "Folder not found.";
		/// <remarks/>
		public const string NonWritableStream                    = "Stream is not writable.";
		/// <remarks/>
		public const string NoMessageFound                       = "Message not found.";
		/// <remarks/>
		public const string NoMessageDataFound                   = "No message data found in response.";
		/// <remarks/>
		public const string ErrorWhileDownloadingPart            = "Error while downloading message part.";

		/// <remarks/>
		public const string InvalidUniqueId                      = "Specified unique ID is invalid.";
		/// <remarks/>
		public const string InvalidSectionId                     = "Specified section ID is invalid.";
		/// <remarks/>
		public const string ValidityCheckFailed                  = "Specified unique IDs do not describe messages in a single folder.";
		/// <remarks/>
		public const string ValidityMismatchSet				     = "Specified message set contains messages that do not belong to the current folder.";
		/// <remarks/>
		public const string ValidityMismatchUid					 = "Specified message unique ID is not valid in the current folder.";
		/// <remarks/>
		public const string MessageSetIsWrongType                = "Unique IDs and sequence numbers cannot be combined in a single message set.";

		/// <remarks/>
		public const string DelimiterNotAvailable                = "Delimiter is only available in ImapFolder objects returned by a call to Imap.GetFolderList.";
		/// <remarks/>
		public const string FlagsNotAvailable                    = "SupportedFlags and PermanentFlags properties are only available in ImapFolder object returned by Imap.CurrentFolder property.";
		/// <remarks/>
		public const string EmptyMessageSet                      = "Message set is empty.";
		/// <remarks/>
		public const string InvalidKeyword                       = "Invalid keyword '{0}'";

		/// <remarks/>
		public const string StreamNotEnoughData                  = "Not enough data in a stream.";
		/// <remarks/>
		public const string StreamTooLong                        = "Stream is too long.";

		/// <remarks/>
		public const string MessageSetNoNumbers                  = "No message info with sequence number found in the collection.";
		/// <remarks/>
		public const string MessageSetNoIds                      = "No message info with unique IDs found in the collection.";

		/// <remarks/>
		public const string NotImplicitImap                      = "Unable to connect to an ordinary IMAP or explicitly secured IMAP/SSL server using implicit IMAP/SSL. Try using explicit security mode instead.";
		/// <remarks/>
		public const string RefusedConnection                    = "Server refused the connection when SSL negotiation was just about to start.";

		/// <remarks/>
		public const string CannotUseSequenceNumbersWithUidOnly  = "Cannot use sequence numbers when UIDONLY extension is enabled.";
		/// <remarks/>
		public const string PartialNotSupportedByServer          = "Cannot use page view, server does not support PARTIAL extension.";
		/// <remarks/>
		public const string PartialNotEnabledByClient            = "Cannot use page view, PARTIAL extension is not enabled at the client.";
	}
}
