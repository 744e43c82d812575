using System;

using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;

namespace Pop3Internal
{
	/// <summary>
	/// Fixed English texts used for exceptions; a class of constants only.
	/// </summary>
	internal sealed class Pop3ErrorMessages
	{
		#region Constants

		/// <summary summary="en-US">
		/// Already contains message with unique ID '{0}'.
		/// </summary>
		public const string DuplicateUniqueIdMessage =	"Pop3MessageCollection already contains message with unique ID '{0}'.";

		/// <summary summary="en-US">
		/// Already contains message with sequence number '{0}'.
		/// </summary>
		public const string DuplicateSequenceNumberMessage =	"Pop3MessageCollection already contains message with sequence number '{0}'.";

		/// <summary summary="en-US">
		/// Not contains the message.
		/// </summary>
		public const string MessageNotFoundMessage =	"Pop3MessageCollection does not contain the message.";

		/// <summary summary="en-US">
		/// Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.
		/// </summary>
		public const string SequenceNumberOutOfRangeMessage =	"Specified sequence number is out of range. Must be greater than 0 and less than Int32.MaxValue.";

		/// <summary summary="en-US">
		/// No fields specified.
		/// </summary>
		public const string NoFieldsSpecifiedMessage =	"No fields specified.";

		/// <summary summary="en-US">
		/// POP3 message list contains more than one message with an identical sequence number '{0}'.
		/// </summary>
		public const string DuplicateSequenceInListMessage =	"POP3 message list contains more than one message with an identical sequence number '{0}'.";

		/// <summary summary="en-US">
		/// POP3 message list contains more than one message with an identical unique ID '{0}'.
		/// </summary>
		public const string DuplicateUniqueIdInListMessage =	"POP3 message list contains more than one message with an identical unique ID '{0}'.";

		/// <summary summary="en-US">
		/// POP3 response is too long.
		/// </summary>
		public const string ResponseTooLongMessage =	"POP3 response is too long.";

		/// <summary summary="en-US">
		/// Invalid POP3 response.
		/// </summary>
		public const string InvalidResponseMessage =	"Invalid POP3 response.";

		/// <summary summary="en-US">
		/// Pop3 object was disposed while an operation was in progress.
		/// </summary>
		public const string DisposedDuringOperationMessage =	"Pop3 object was disposed while an operation was in progress.";

		/// <summary summary="en-US">
		/// Pop3 object was disposed.
		/// </summary>
		public const string DisposedMessage =	"Pop3 object was disposed.";

		/// <summary summary="en-US">
		/// Abort timeout exceeded.
		/// </summary>
		public const string AbortTimeoutMessage =	"Abort timeout exceeded.";

		/// <summary summary="en-US">
		/// Timeout exceeded.
		/// </summary>
		public const string TimeoutExceededMessage =	"Timeout exceeded.";

		/// <summary summary="en-US">
		/// The operation was aborted.
		/// </summary>
		public const string OperationAbortedMessage =	"The operation was aborted.";

		/// <summary summary="en-US">
		/// Invalid transfer type.
		/// </summary>
		public const string InvalidTransferTypeMessage =	"Invalid transfer type.";

		/// <summary summary="en-US">
		/// Invalid item type.
		/// </summary>
		public const string InvalidItemTypeMessage =	"Invalid item type.";

		/// <summary summary="en-US">
		/// Invalid proxy type.
		/// </summary>
		public const string InvalidProxyTypeMessage =	"Invalid proxy type.";

		/// <summary summary="en-US">
		/// Not connected to the server.
		/// </summary>
		public const string NotConnectedMessage =	"Not connected to the server.";

		/// <summary summary="en-US">
		/// Already connected to the server.
		/// </summary>
		public const string AlreadyConnectedMessage =	"Already connected to the server.";

		/// <summary summary="en-US">
		/// Cannot flush control connection because the Pop3 object is {0}.
		/// </summary>
		public const string CannotFlushMessage =	"Cannot flush control connection because the Pop3 object is {0}.";

		/// <summary summary="en-US">
		/// Cannot send command to the server because the response for previous one was not received.
		/// </summary>
		public const string CommandPendingMessage =	"Cannot send command to the server because the response for previous one was not received.";

		/// <summary summary="en-US">
		/// Local path is not a file path or you do not have permission to access it.
		/// </summary>
		public const string InvalidLocalPathMessage =	"Local path is not a file path or you do not have permission to access it.";

		/// <summary summary="en-US">
		/// Message number mismatch.
		/// </summary>
		public const string MessageNumberMismatchMessage =	"Message number mismatch.";

		/// <summary summary="en-US">
		/// Another operation is pending.
		/// </summary>
		public const string AnotherOperationPendingMessage =	"Another operation is pending.";

		/// <summary summary="en-US">
		/// Pop3 object is not locked.
		/// </summary>
		public const string NotLockedMessage =	"Pop3 object is not locked.";

		/// <summary summary="en-US">
		/// Invalid transfer type.
		/// </summary>
		public const string TransferTypeUnsupportedMessage =	"Invalid transfer type.";

		/// <summary summary="en-US">
		/// Unable to parse server response.
		/// </summary>
		public const string UnparsableResponseMessage =   "Unable to parse server response.";

		/// <summary summary="en-US">
		/// Unclassifiable POP3 error.
		/// </summary>
		public const string UnclassifiableErrorMessage =	"Unclassifiable POP3 error.";

		/// <summary summary="en-US">
		/// The server has closed the connection.
		/// </summary>
		public const string ServerClosedConnectionMessage =	"The server has closed the connection.";

		/// <summary summary="en-US">
		/// Error while receiving response from the server.
		/// </summary>
		public const string ReceiveErrorMessage =	"Error while receiving response from the server.";

		/// <summary summary="en-US">
		/// Error while sending request to the server.
		/// </summary>
		public const string SendErrorMessage =	"Error while sending request to the server.";

		/// <summary summary="en-US">
		/// Error while transferring data.
		/// </summary>
		public const string TransferErrorMessage =	"Error while transferring data.";

		/// <summary summary="en-US">
		/// The operation cannot be performed before a successful login.
		/// </summary>
		public const string LoginRequiredMessage =	"The operation cannot be performed before a successful login.";

		/// <summary summary="en-US">
		/// Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.
		/// </summary>
		public const string UnsupportedAuthMethodMessage = "Authentication method '{0}' is not supported by the server. Consider using 'Auto' or use another method from the list returned by GetSupportedAuthenticationMethods.";

		/// <summary summary="en-US">
		/// Unknown authentication method.
		/// </summary>
		public const string UnknownAuthMethodMessage = "Unknown authentication method.";

		/// <summary summary="en-US">
		/// Not awaiting response.
		/// </summary>
		public const string NotAwaitingResponseMessage =	"Not awaiting response.";

		/// <summary summary="en-US">
		/// Unexpected data following end of data.
		/// </summary>
		public const string UnexpectedDataMessage =	"Unexpected data following end of data.";

		/// <summary summary="en-US">
		/// Already authenticated.
		/// </summary>
		public const string AlreadyAuthenticatedMessage =	"Already authenticated.";

		/// <summary summary="en-US">
		/// You have to specify username and password for '{0}' authentication method.
		/// </summary>
		public const string CredentialsRequiredMessage = "You have to specify username and password for '{0}' authentication method.";

		/// <summary summary="en-US">
		/// Stream is not writable.
		/// </summary>
		public const string StreamNotWritableMessage =	"Stream is not writable.";

		/// <summary summary="en-US">
		/// Bad DIGEST-MD5 response was received from the server.
		/// </summary>
		public const string BadDigestResponseMessage =	"Bad DIGEST-MD5 response was received from the server.";
		#endregion

		#region Constructor

		/// <summary>
		/// Private so the class cannot be instantiated.
		/// </summary>
		private Pop3ErrorMessages()
		{
		}
		#endregion

		#region Public Fields

		/// <summary summary="en-US">
		/// This version of Rebex POP3 does not support .NET Compact Framework. Please use the CF version.
		/// </summary>
		public static readonly string CompactFrameworkNotSupportedMessage = "This version of Rebex POP3 does not support .NET Compact Framework. Please use the CF version.";
		#endregion
	}
}
