namespace Rebex.Net
{
    // Exception messages.
    internal sealed class Pop3ExceptionMessages
    {
        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3MessageCollectionContainsUniqueId"]'/>
        public const string MessageCollectionContainsUniqueId = "Pop3MessageCollection already contains message with unique ID '{0}'.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3MessageCollectionContainsSequenceNumber"]'/>
        public const string MessageCollectionContainsSequenceNumber = "Pop3MessageCollection already contains message with sequence number '{0}'.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3MessageCollectionDoesNotContainMessage"]'/>
        public const string MessageCollectionDoesNotContainMessage = "Pop3MessageCollection does not contain the message.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3MessageSequenceNumberOutOfRange"]'/>
        public const string MessageSequenceNumberOutOfRange = "Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3MessageListNoFieldsSpecified"]'/>
        public const string MessageListNoFieldsSpecified = "No fields specified.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3MessageListDuplicateSequenceNumber"]'/>
        public const string MessageListDuplicateSequenceNumber = "POP3 message list contains more than one message with an identical sequence number '{0}'.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3MessageListDuplicateUniqueId"]'/>
        public const string MessageListDuplicateUniqueId = "POP3 message list contains more than one message with an identical unique ID '{0}'.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3ResponseTooLong"]'/>
        public const string ResponseTooLong = "POP3 response is too long.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3InvalidResponse"]'/>
        public const string InvalidResponse = "Invalid POP3 response.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3ObjectDisposedWhileOperating"]'/>
        public const string ObjectDisposedWhileOperating = "Pop3 object was disposed while an operation was in progress.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3ObjectDisposed"]'/>
        public const string ObjectDisposed = "Pop3 object was disposed.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3AbortTimeoutExceeded"]'/>
        public const string AbortTimeoutExceeded = "Abort timeout exceeded.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3TimeoutExceeded"]'/>
        public const string TimeoutExceeded = "Timeout exceeded.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3OperationIsAborted"]'/>
        public const string OperationIsAborted = "The operation was aborted.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3InvalidTransferType"]'/>
        public const string InvalidTransferType = "Invalid transfer type.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3InvalidItemType"]'/>
        public const string InvalidItemType = "Invalid item type.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3InvalidProxyType"]'/>
        public const string InvalidProxyType = "Invalid proxy type.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3NotConnected"]'/>
        public const string NotConnected = "Not connected to the server.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3AlreadyConnected"]'/>
        public const string AlreadyConnected = "Already connected to the server.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3CannotFlushControlChannel"]'/>
        public const string CannotFlushControlChannel = "Cannot flush control connection because the Pop3 object is {0}.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3PreviousResponseOutstanding"]'/>
        public const string PreviousResponseOutstanding = "Cannot send command to the server because the response for previous one was not received.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3LocalPathIsNotFilePath"]'/>
        public const string LocalPathIsNotFilePath = "Local path is not a file path or you do not have permission to access it.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3MessageNumberMismatch"]'/>
        public const string MessageNumberMismatch = "Message number mismatch.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3NotLocked"]'/>
        public const string NotLocked = "Pop3 object is not locked.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3InvalidTransferType2"]'/>
        public const string InvalidTransferType2 = "Invalid transfer type.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3ParseResponseFailed"]'/>
        public const string ParseResponseFailed = "Unable to parse server response.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3UnclassifiableServerError"]'/>
        public const string UnclassifiableServerError = "Unclassifiable POP3 error.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3ConnectionClosed"]'/>
        public const string ConnectionClosed = "The server has closed the connection.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3ResponseStatusUnknown"]'/>
        public const string ResponseStatusUnknown = "Error while receiving response from the server.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3RequestStatusUnknown"]'/>
        public const string RequestStatusUnknown = "Error while sending request to the server.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3TransferStatusUnknown"]'/>
        public const string TransferStatusUnknown = "Error while transferring data.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3NotAuthenticated"]'/>
        public const string NotAuthenticated = "The operation cannot be performed before a successful login.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3AuthenticationMethodNotSupported"]'/>
        public const string AuthenticationMethodNotSupported = "Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3AuthenticationMethodUnknown"]'/>
        public const string AuthenticationMethodUnknown = "Unknown authentication method.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3NotWaitingForResponse"]'/>
        public const string NotWaitingForResponse = "Not awaiting response.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3ResponseTooLongOrExtraData"]'/>
        public const string ResponseTooLongOrExtraData = "Unexpected data following end of data.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3AlreadyAuthenticated"]'/>
        public const string AlreadyAuthenticated = "Already authenticated.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3CredentialsNeeded"]'/>
        public const string CredentialsNeeded = "You have to specify username and password for '{0}' authentication method.";

        /// <include file='Doc/Common/Messages.xml' path='//exmsg[@name="Pop3NotWritable"]'/>
        public const string NotWritable = "Stream is not writable.";

        // Bad response was received from the server during DIGEST-MD5 authentication
        public const string BadDigestMd5Response = "Bad DIGEST-MD5 response was received from the server.";

        // No instantiation.
        private Pop3ExceptionMessages()
        {
        }
    }
}
