/*
 * Holds fixed English message texts for POP3 client errors as compile-time constants, and the
 * private constructor keeps the class from being instantiated. Entries containing {0} are format
 * strings and need one argument, for example through string.Format; the rest are used as they
 * stand.
 */
namespace Rebex.Net {
    internal sealed class ErrorMessages {
        /// <summary>
        /// Takes the unique ID that is already present; DuplicateUniqueIdInList is the variant for
        /// duplicates inside one message list rather than against a collection.
        /// </summary>
        public const string DuplicateUniqueId = "Pop3MessageCollection already contains message with unique ID '{0}'.";
        /// <summary>
        /// Takes the conflicting sequence number as its single argument.
        /// </summary>
        public const string DuplicateSequenceNumber = "Pop3MessageCollection already contains message with sequence number '{0}'.";
        public const string MessageNotInCollection = "Pop3MessageCollection does not contain the message.";
        /// <summary>
        /// The text gives the valid range as above 0 and below Int32.MaxValue, so both 0 and
        /// Int32.MaxValue are described as invalid.
        /// </summary>
        public const string SequenceNumberOutOfRange = "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.";
        public const string NoFieldsSpecified = "No fields specified.";
        public const string DuplicateSequenceNumberInList = "POP3 message list contains more than one message with an identical sequence number '{0}'.";
        public const string DuplicateUniqueIdInList = "POP3 message list contains more than one message with an identical unique ID '{0}'.";
        public const string ResponseTooLong = "POP3 response is too long.";
        public const string InvalidResponse = "Invalid POP3 response.";
        public const string DisposedDuringOperation = "Pop3 object was disposed while an operation was in progress.";
        public const string ObjectDisposed = "Pop3 object was disposed.";
        public const string AbortTimeoutExceeded = "Abort timeout exceeded.";
        public const string TimeoutExceeded = "Timeout exceeded.";
        public const string OperationAborted = "The operation was aborted.";
        public const string InvalidTransferType = "Invalid transfer type.";
        public const string InvalidItemType = "Invalid item type.";
        public const string InvalidProxyType = "Invalid proxy type.";
        public const string NotConnected = "Not connected to the server.";
        public const string AlreadyConnected = "Already connected to the server.";
        /// <summary>
        /// Its argument is inserted after "is", so it must read as a state word.
        /// </summary>
        public const string CannotFlush = "Cannot flush control connection because the Pop3 object is {0}.";
        public const string ResponsePending = "Cannot send command to the server because the response for previous one was not received.";
        public const string InvalidLocalPath = "Local path is not a file path or you do not have permission to access it.";
        public const string MessageNumberMismatch = "Message number mismatch.";
        public const string TrialExpired = "Trial version of Rebex Mail for .NET has expired. Please consider registering at http://www.mailcomponents.example/.";
        public const string OperationPending = "Another operation is pending.";
        public const string NotLocked = "Pop3 object is not locked.";
        /// <summary>
        /// Has the same text as InvalidTransferType, so the two cannot be told apart from the
        /// message alone.
        /// </summary>
        public const string UnsupportedTransferType = "Invalid transfer type.";
        public const string UnparsableResponse = "Unable to parse server response.";
        public const string UnclassifiableError = "Unclassifiable POP3 error.";
        public const string ConnectionClosed = "The server has closed the connection.";
        public const string ReceiveError = "Error while receiving response from the server.";
        public const string SendError = "Error while sending request to the server.";
        public const string TransferError = "Error while transferring data.";
        public const string NotLoggedIn = "The operation cannot be performed before a successful login.";
        /// <summary>
        /// Takes the method's name, and the text points callers to 'Auto' or to
        /// GetSupportedAuthenticationMethods.
        /// </summary>
        public const string AuthenticationMethodNotSupported = "Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
        public const string UnknownAuthenticationMethod = "Unknown authentication method.";
        public const string NotAwaitingResponse = "Not awaiting response.";
        public const string UnexpectedDataAfterEnd = "Unexpected data following end of data.";
        public const string AlreadyAuthenticated = "Already authenticated.";
        /// <summary>
        /// Takes the name of the authentication method for which the username and password are
        /// missing.
        /// </summary>
        public const string CredentialsRequired = "You have to specify username and password for '{0}' authentication method.";
        public const string StreamNotWritable = "Stream is not writable.";
        public const string BadDigestMd5Response = "Bad DIGEST-MD5 response was received from the server.";

        private ErrorMessages() {
        }
    }
}
