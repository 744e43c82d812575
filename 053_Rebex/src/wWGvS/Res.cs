/*
 * Holds the fixed message texts used by the POP3 code, mostly as constants. Several contain a {0}
 * placeholder for a value supplied wherever the text is used. The private constructor keeps Res
 * from being instantiated. WrongPlatform is a static readonly field rather than a constant, so its
 * value is read at run time rather than copied into calling code.
 */
namespace wWGvS
{
	using System;
	using System.Threading;
	using Rebex.Net;

	/// <summary>Text resources.</summary>
	internal sealed class Res
	{
		// exception

		public static readonly string WrongPlatform =
			"This version of Rebex POP3 does not support .NET Compact Framework. Please use the CF version.";

		// MessageCollection
		public const string ArgumentUidAlreadyInList =
			"Pop3MessageCollection already contains message with unique ID '{0}'.";
		/// <summary>
		/// {0} takes the sequence number that the collection already holds.
		/// </summary>
		public const string ArgumentIdAlreadyInList =
			"Pop3MessageCollection already contains message with sequence number '{0}'.";
		/// <summary>
		/// Fixed text with no placeholder.
		/// </summary>
		public const string ArgumentMessageNotInList =
			"Pop3MessageCollection does not contain the message.";
		/// <summary>
		/// The text itself states the accepted range: above 0 and below Int32.MaxValue.
		/// </summary>
		public const string ArgumentSequenceNumberOutOfRange =
			"Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.";
		/// <summary>
		/// Fixed text with no placeholder.
		/// </summary>
		public const string ArgumentNoFieldsSpecified =
			"No fields specified.";
		/// <summary>
		/// Unlike ArgumentIdAlreadyInList, this text refers to the POP3 message list rather than to
		/// Pop3MessageCollection; {0} takes the repeated sequence number.
		/// </summary>
		public const string DuplicateSequenceNumber =
			"POP3 message list contains more than one message with an identical sequence number '{0}'.";
		/// <summary>
		/// {0} takes the unique ID that occurs more than once in the list.
		/// </summary>
		public const string DuplicateUniqueId =
			"POP3 message list contains more than one message with an identical unique ID '{0}'.";
		// MessageCollection

		// Pop3Socket
		public const string ReplyTooLong =
			"POP3 response is too long.";
		// Pop3Socket

		// Pop3
		public const string InvalidResponse =
			"Invalid POP3 response.";
		/// <summary>
		/// Differs from IsDisposed by stating that an operation was still running.
		/// </summary>
		public const string DisposedWhileRunning =
			"Pop3 object was disposed while an operation was in progress.";
		public const string IsDisposed =
			"Pop3 object was disposed.";
		/// <summary>
		/// Separate text from Timeout, matching the two statuses OperationAborted and Timeout.
		/// </summary>
		public const string AbortTimeout =
			"Abort timeout exceeded.";
		public const string Timeout =
			"Timeout exceeded.";
		public const string OperationAborted =
			"The operation was aborted.";
		/// <summary>
		/// Same text as InvalidTransfer.
		/// </summary>
		public const string InvalidTransferType =
			"Invalid transfer type.";
		public const string InvalidItemType =
			"Invalid item type.";
		public const string InvalidProxyType =
			"Invalid proxy type.";
		public const string NotConnected =
			"Not connected to the server.";
		public const string AlreadyConnected =
			"Already connected to the server.";
		/// <summary>
		/// {0} completes the sentence "the Pop3 object is ...".
		/// </summary>
		public const string CannotFlush =
			"Cannot flush control connection because the Pop3 object is {0}.";
		/// <summary>
		/// Fixed text with no placeholder.
		/// </summary>
		public const string CannotSend =
			"Cannot send command to the server because the response for previous one was not received.";
		public const string PathAccessDenied =
			"Local path is not a file path or you do not have permission to access it.";
		public const string MessageNumberMismatch =
			"Message number mismatch.";
		public const string OperationPending =
			"Another operation is pending.";
		public const string NotLocked =
			"Pop3 object is not locked.";
		/// <summary>
		/// Same text as InvalidTransferType.
		/// </summary>
		public const string InvalidTransfer =
			"Invalid transfer type.";
		// Pop3

		// CommandPop3
		public const string CannotParse =
			"Unable to parse server response.";
		public const string UnclassifiableError =
			"Unclassifiable POP3 error.";
		/// <summary>
		/// Used by Pop3Socket whenever a receive returns zero bytes or a readable socket shows no
		/// available data.
		/// </summary>
		public const string ConnectionClosed =
			"The server has closed the connection.";
		public const string ReceiveFailure =
			"Error while receiving response from the server.";
		public const string SendFailure =
			"Error while sending request to the server.";
		public const string TransferFailure =
			"Error while transferring data.";
		public const string LoginRequired =
			"The operation cannot be performed before a successful login.";
		/// <summary>
		/// {0} takes the method name; the text points to Auto and to
		/// GetSupportedAuthenticationMethods.
		/// </summary>
		public const string AuthenticationMethodUnsupported =
			"Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";
		public const string AuthenticationMethodUnknown =
			"Unknown authentication method.";
		public const string NotAwaitingResponse =
			"Not awaiting response.";
		/// <summary>
		/// Used by ReceiveData when more data arrives after the end of a transfer and final-chunk
		/// detection is off.
		/// </summary>
		public const string InvalidEnding =
			"Unexpected data following end of data.";
		public const string AlreadyAuthenticated =
			"Already authenticated.";
		/// <summary>
		/// {0} takes the name of the authentication method that needs the username and password.
		/// </summary>
		public const string AuthenticationMethodNeedsCredentials =
			"You have to specify username and password for '{0}' authentication method.";
		// CommandPop3

		// AsyncWrite
		public const string NonWritableStream =
			"Stream is not writable.";
		// AsyncWrite

		// DIGEST-MD5
		public const string BadDigestResponse =
			"Bad DIGEST-MD5 response was received from the server.";
		// DIGEST-MD5

		private Res()
		{
		}
	}
}
