/*
 * Holds the SMTP client's error texts as string constants in one class that has no instances and
 * no other members. Texts with {0} or {1} are composite format strings. Filling them through
 * String.Format needs one argument per placeholder, or the call throws FormatException. The rest
 * read as they stand. Constants fall into three groups: protocol, connection and authentication
 * errors, then DNS lookup errors, then explicit TLS errors.
 */
namespace avzmu
{
	/// <summary>
	/// Sealed, with only a private constructor, so the constants are reached through the type name
	/// alone.
	/// </summary>
	internal sealed class SmtpMessages
	{
		// Error messages
		public const string ResponseTooLong = "SMTP response is too long.";
		public const string InvalidResponse = "Invalid SMTP response.";
		public const string InvalidCode = "Invalid SMTP code.";
		public const string DisposedDuringOperation = "Smtp object was disposed while an operation was in progress.";
		public const string ObjectDisposed = "Smtp object was disposed.";
		public const string AbortTimeoutExceeded = "Abort timeout exceeded.";
		public const string TimeoutExceeded = "Timeout exceeded.";
		public const string OperationAborted = "The operation was aborted.";
		public const string InvalidProxyType = "Invalid proxy type.";
		public const string NotConnected = "Not connected to the server.";
		public const string AlreadyConnected = "Already connected to the server.";
		/// <summary>
		/// The single placeholder comes right after "the Smtp object is", so the argument should
		/// read as a state, for example "Disconnected".
		/// </summary>
		public const string CannotFlush = "Cannot flush control connection because the Smtp object is {0}.";
		public const string ResponsePending = "Cannot send command to the server because the response for previous one was not received.";
		public const string NoResponseExpected = "No response from the server is expected.";
		public const string NotLocked = "Smtp object is not locked.";
		public const string UnclassifiableError = "Unclassifiable SMTP error.";
		public const string ConnectionClosed = "The server has closed the connection.";
		public const string ReceiveError = "Error while receiving response from the server.";
		public const string SendError = "Error while sending request to the server.";
		/// <summary>
		/// The text points the reader to SmtpException.GetRejectedRecipients by name, so the
		/// wording must change if that method is renamed.
		/// </summary>
		public const string RecipientsRejected = "One or more recipients rejected. Call SmtpException.GetRejectedRecipients() to get a collection of rejected email addresses.";
		public const string NoAuthenticationMethodAccepted = "None of the supported authentication methods is accepted by the server.";
		/// <summary>
		/// {0} takes the name of the requested method. The text also names 'Auto' and
		/// GetSupportedAuthenticationMethods literally.
		/// </summary>
		public const string AuthenticationMethodNotSupported = "Authentication method '{0}' is not supported. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
		public const string AuthenticationMethodNotSupportedByServer = "Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
		public const string UnknownAuthenticationMethod = "Unknown authentication method.";
		public const string AuthenticationMethodNotTokenBased = "Authentication method '{0}' is not token-based.";
		public const string AlreadyAuthenticated = "Already authenticated.";
		/// <summary>
		/// {0} is the method name, so String.Format(CredentialsRequired, "PLAIN") reads
		/// "...password for 'PLAIN' authentication method."
		/// </summary>
		public const string CredentialsRequired = "You have to specify username and password for '{0}' authentication method.";
		public const string TokenRequired = "You have to specify token for '{0}' authentication method.";
		public const string InvalidAddress = "Invalid address: '{0}'.";
		public const string NoRecipients = "No recipients found in the message.";
		public const string NoSenderInMessage = "No sender found in the message.";
		public const string NoSender = "No sender specified.";
		public const string BadDigestMd5Response = "Bad DIGEST-MD5 response was received from the server.";
		public const string InvalidMailbox = "A specified mailbox is invalid.";
		/// <summary>
		/// Has two placeholders, the kind of value and then the value. For example,
		/// String.Format(InvalidValue, "port", 70000) gives "Invalid port value: 70000".
		/// </summary>
		public const string InvalidValue = "Invalid {0} value: {1}";
		public const string UnsupportedEncoding = "Unsupported MIME message encoding.";
		public const string UnchangeableTransferEncoding = "A message part uses a content-transfer-encoding which is not accepted by the server and cannot be changed.";
		public const string StreamNotSeekable = "MIME message stream is not seekable.";

		/// <summary>
		/// DNS group. The MX texts cover an answer that cannot be parsed: a bad pointer, a record
		/// cut short or an unknown record type.
		/// </summary>
		public const string DnsServersUnknown = "Unable to determine DNS servers.";
		public const string DnsResolveFailed = "Unable to resolve DNS records.";
		public const string DnsMxTimeout = "DNS MX query timed out.";
		public const string DnsTimeout = "DNS query timed out.";
		public const string DnsMxInvalidAnswer = "Invalid answer for DNS MX query.";
		public const string DnsMxInvalidPointer = "DNS MX record contains invalid pointer.";
		public const string DnsMxEndsPrematurely = "DNS MX record ends prematurely.";
		public const string DnsMxUnsupportedRecordType = "DNS MX record contains an unsupported record type.";
		public const string DomainNotResolved = "Unable to resolve domain.";

		/// <summary>
		/// These two TLS texts tell apart a server that lacks STARTTLS from a client that has
		/// turned it off.
		/// </summary>
		public const string ExplicitTlsNotSupported = "Explicit TLS/SSL is not supported by the SMTP server.";
		public const string ExplicitTlsDisabled = "Explicit TLS/SSL is supported by the server, but was disabled at the client.";

		private SmtpMessages()
		{
		}
	}
}
