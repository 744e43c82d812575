using System;
using System.ComponentModel;

namespace Rebex.Net
{ 
    /// <summary>
	/// Specifies authentication method that should be used when authenticating to the server.
	/// </summary>
	public enum ImapAuthentication
	{
		/// <summary>
		/// Examines commands <c>CAPABILITY</c> and <c>AUTHENTICATE</c> on the server and negotiates 
		/// the authentication method according to the results retrieved.
		/// </summary>
		Auto,

		/// <summary>
		/// Plain text IMAP authentication (RFC 2595 - <c>AUTH=PLAIN</c>). The destination IMAP server
		/// (internet peer) must support the <c>AUTH=PLAIN</c> capability to work correctly.
		/// </summary>
		Plain,

		/// <summary>
		/// Challenge-response authentication (RFC 2831 - <c>DIGEST-MD5</c>). The destination IMAP server
		/// (internet peer) must support the <c>DIGEST-MD5</c> capability to work correctly.
		/// </summary>
		DigestMD5,

		/// <summary>
		/// Challenge-response authentication (RFC 2195 - <c>CRAM-MD5</c>). The destination IMAP server
		/// (internet peer) must support the <c>CRAM-MD5</c> capability to work correctly.
		/// </summary>
		CramMD5,

		/// <summary>
		/// Plain text IMAP authentication (a non-standard <c>LOGIN</c> capability). Not recommended. Use <c>Plain</c> or <c>Auto</c> instead.
		/// </summary>
		Login,

		/// <summary>
		/// The legacy plain text IMAP authentication. Use <c>Plain</c> instead.
		/// </summary>
		ClearText,

		/// <summary>
		/// NTLM IMAP authentication using Windows credentials (<c>NTLM</c>).
		/// </summary>
		Ntlm = 7,

		/// <summary>
		/// IMAP authentication using a client certificate (<c>EXTERNAL</c>). 
		/// </summary>
		External,

		/// <summary>
		/// IMAP authentication using Windows credentials (<c>GSSAPI</c>). 
		/// </summary>
		GssApi,

		/// <summary>
		/// OAuth 2.0 IMAP authentication (<c>XOAUTH2</c>).
		/// </summary>
		OAuth20,
	}

	/// <summary>
	/// Errors returned by <see cref="Rebex.Net.ImapException"/>.
	/// </summary>
	public enum ImapExceptionStatus
	{
		/// <summary>
		/// An error occurred when an <see cref="Rebex.Net.Imap" /> instance was connecting to the remote host.
		/// </summary>
		ConnectFailure = 0,

		/// <summary>
		/// The underlying connection was closed.
		/// </summary>
		ConnectionClosed,

		/// <summary>
		/// An unexpected error occurred on the underlying <see cref="System.Net.Sockets.Socket"/>.
		/// </summary>
		SocketError,

		/// <summary>
		/// The DNS resolver was unable to resolve the host name.
		/// </summary>
		NameResolutionFailure,

		/// <summary>
		/// An operation is pending.
		/// </summary>
		Pending,

		/// <summary>
		/// The peer has sent an invalid response or has broken one or more standards.
		/// </summary>
		ProtocolError,

		/// <summary>
		/// The proxy server could not resolve a remote host name.
		/// </summary>
		ProxyNameResolutionFailure,

		/// <summary>
		/// The method call was terminated early by a call to the <see cref="Rebex.Net.Imap.Abort"/> method.
		/// </summary>
		OperationAborted,

		/// <summary>
		/// the <see cref="Rebex.Net.Imap"/> is unable to classify this error.
		/// </summary>
		UnclassifiableError,

		/// <summary>
		/// The server has sent an invalid response or has broken one or more standards.
		/// </summary>
		ServerProtocolViolation,

		/// <summary>
		/// The Imap object did not receive response from server within the defined timeout.
		/// </summary>
		Timeout,

		/// <summary>
		/// An unclassifiable error occured during an asynchronous operation.
		/// </summary>
		AsyncError,

		/// <summary>
		/// The Imap object is not authenticated.
		/// </summary>
		LoginRequired,

		/// <summary>
		/// The server reported OperationFailure to the client.
		/// </summary>
		OperationFailure,

		/// <summary>
		/// Unable to parse IMAP response.
		/// </summary>
		ParsingError,
	}

	/// <summary>
	/// Specifies which IMAP extensions should be enabled.
	/// </summary>
	[Flags]
	public enum ImapExtensions : long
	{
		/// <summary>
		/// Explicit identification of unique IDs (RFC 4315 - <c>UIDPLUS</c>).
		/// </summary>
		UniqueIdPlus = 1,

		/// <summary>
		/// An optimization of the APPEND command (RFC 2088 - <c>LITERAL+</c>).
		/// </summary>
		LiteralPlus = 2,

		/// <summary>
		/// Efficient IMAP client/server synchronization with notification (RFC 2177 - <c>IDLE</c>).
		/// </summary>
		Idle = 4,

		/// <summary>
		/// A non-standard extension for listing special-use folders (<c>XLIST</c>).
		/// </summary>
		[EditorBrowsableAttribute(EditorBrowsableState.Never), Browsable(false)]
		Xlist = 8,

		/// <summary>
		/// An extension permitting to negotiate compression of the connection data (RFC 4978 - <c>COMPRESS=DEFLATE</c>).
		/// </summary>
		Compression = 16,

		/// <summary>
		/// An extension that allows the client to negotiate a TLS connection (RFC 2595 - <c>STARTTLS</c>).
		/// </summary>
		ExplicitSecurity = 32,

		/// <summary>
		/// Special-use folders (RFC 6154 - <c>SPECIAL-USE</c>).
		/// </summary>
		SpecialUse = 64,

		/// <summary>
		/// An extension that allows unique IDs to be used instead of sequence numbers (<c>UIDONLY</c>).
		/// </summary>
		UidOnly = 128,

		/// <summary>
		/// An extension that allows paginated access to search results (<c>PARTIAL</c>).
		/// </summary>
		Partial = 256,

		/// <summary>
		/// All supported extensions.
		/// </summary>
		All = UniqueIdPlus | LiteralPlus | Idle | Xlist | Compression | ExplicitSecurity | SpecialUse | UidOnly | Partial,
	}

	/// <summary>
	/// Specifies the folder-flag handling for some operations.
	/// </summary>
	public enum ImapFlagAction
	{
		/// <summary>
		/// Add the specified flags.
		/// </summary>
		Add,

		/// <summary>
		/// Remove the specified flags.
		/// </summary>
		Remove,

		/// <summary>
		/// Replace the current flags with the specified flags.
		/// </summary>
		Replace,
	}

	/// <summary>
	/// Specifies which list of folders should be fetched.
	/// </summary>
	public enum ImapFolderListMode
	{
		/// <summary>
		/// All the folders.
		/// </summary>
		All = 0,

		/// <summary>
		/// A list of subscribed folders.
		/// </summary>
		Subscribed = 1,
	}

	/// <summary>
	/// Specifies the special use of a folder.
	/// </summary>
	public enum ImapFolderSpecialUse
	{
		/// <summary>
		/// The folder's special use is unknown.
		/// </summary>
		None = 0,

		/// <summary>
		/// This folder is used as the destination for messages to be subsequently retrieved.
		/// </summary>
		Inbox = 1,

		/// <summary>
		/// This folder represents a logical View of all non-deleted saved messages combining <c>Inbox</c>, <c>Junk</c>, <c>Sent</c>, and any other folders as the server may implement relevant to the particular user.
		/// </summary>
		All = 2,

		/// <summary>
		/// This folder contains messages that the user wishes to remain accessible for long-term storage.  Unlike some folders, the user does not generally want to delete messages from this folder.
		/// </summary>
		Archive = 3,

		/// <summary>
		/// This folder is used to hold copies of messages that have been started to be written to a message store but have not yet completed being written.  This is often used to temporarily store a message before sending.
		/// </summary>
		Drafts = 4,

		/// <summary>
		/// This folder is used to hold messages that are considered especially noteworthy by one or more clients of the message store.
		/// </summary>
		Flagged = 5,

		/// <summary>
		/// This folder is used to hold messages that are determined to be unsolicited commercial email (spam) or other messages the user does not want in their inbox.
		/// </summary>
		Junk = 6,

		/// <summary>
		/// This folder is used to hold copies of messages sent by the user.
		/// </summary>
		Sent = 7,

		/// <summary>
		/// This folder is used to hold messages that the user has deleted but has not yet removed from the message store.
		/// </summary>
		Trash = 8,

		/// <summary>
		/// This folder is used to hold important messages.
		/// </summary>
		Important = 9,
	}

	/// <summary>
	/// Specifies whether the index specified in a FETCH call counts from the beginning of the list or from the end of the list.
	/// </summary>
	public enum ImapIndexOrigin
	{
		/// <summary>
		/// Indicates that the document index counts from the beginning of the list.
		/// </summary>
		Beginning = 0,

		/// <summary>
		/// Indicates that the document index counts from the end of the list.
		/// </summary>
		End = 1,
	}

	/// <summary>
	/// Contains message flags.
	/// </summary>
	[Flags]
	public enum ImapMessageFlags
	{
		/// <summary>
		/// No flag is set.
		/// </summary>
		None = 0,

		/// <summary>
		/// The message has been read.
		/// </summary>
		Seen = 1,

		/// <summary>
		/// The message has been answered.
		/// </summary>
		Answered = 2,

		/// <summary>
		/// The message is "flagged" for urgent/special attention.
		/// </summary>
		Flagged = 4,

		/// <summary>
		/// The message is "deleted" for removal by a later EXPUNGE.
		/// </summary>
		Deleted = 8,

		/// <summary>
		/// The message has not completed composition (marked as a draft).
		/// </summary>
		Draft = 16,

		/// <summary>
		/// The message has being recently arrived.
		/// </summary>
		Recent = 32,

		/// <summary>
		/// Keyword flags are supported.
		/// </summary>
		Keywords = 4096,
	}

	/// <summary>
	/// Defines various types of <see cref="ImapMessageInfoComparer"/>.
	/// </summary>
	public enum ImapMessageInfoComparerType
	{
		/// <summary>
		/// Use <see cref="ImapMessageInfo.SequenceNumber"/>.
		/// </summary>
		SequenceNumber = 0,

		/// <summary>
		/// Use <see cref="ImapMessageInfo.OriginationDate"/>.
		/// </summary>
		OriginationDate,

		/// <summary>
		/// Use <see cref="ImapMessageInfo.ReceivedDate"/>.
		/// </summary>
		ReceivedDate,

		/// <summary>
		/// Use <see cref="ImapMessageInfo.From"/>.
		/// </summary>
		From,

		/// <summary>
		/// Use <see cref="ImapMessageInfo.To"/>.
		/// </summary>
		To,

		/// <summary>
		/// Use <see cref="ImapMessageInfo.Subject"/>.
		/// </summary>
		Subject,
	}

	/// <summary>
	/// Identifies the location of a particular message part.
	/// </summary>
	public enum ImapMessagePartKind
	{
		/// <summary>
		/// Identifies the text/plain or text/html parts of the message.
		/// </summary>
		Text = 0,

		/// <summary>
		/// Identifies the embedded resources of the message.
		/// </summary>
		LinkedResource = 1,

		/// <summary>
		/// Identifies the attachments of the message.
		/// </summary>
		Attachment = 2,
	}

	/// <summary>
	/// Defines types of asynchronous notifications.
	/// </summary>
	public enum ImapNotification
	{
		/// <summary>
		/// Empty notification.
		/// </summary>
		None = 0,

		/// <summary>
		/// Mailbox size has changed.
		/// </summary>
		MessageCount = 1,

		/// <summary>
		/// There are some recent messages in the mailbox.
		/// </summary>
		RecentMessages = 2,

		/// <summary>
		/// A message has been permantently removed from the mailbox.
		/// </summary>
		MessageRemoved = 3,

		/// <summary>
		/// Message information has changed.
		/// </summary>
		MessageInfo = 4,

		/// <summary>
		/// An asynchronous operation completed with failure result.
		/// </summary>
		Failure = 5,

		/// <summary>
		/// A protocol error occured asynchronously.
		/// </summary>
		ProtocolError = 6,

		/// <summary>
		/// An asynchronous operation completed with success result.
		/// </summary>
		Success = 7,

		/// <summary>
		/// The server is closing the connection.
		/// </summary>
		ClosingConnection = 8,

		/// <summary>
		/// An alert was received from the server.
		/// </summary>
		Alert = 9,

		/// <summary>
		/// Unique ID validity value was received.
		/// </summary>
		ValidityId = 10,
	}

	/// <summary>
	/// Defines <see cref="Imap" /> class operation modes.
	/// </summary>
	[Flags, EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	public enum ImapOptions
	{
		/// <summary>
		/// Use only usual way of working.
		/// </summary>
		None = 0,

		/// <summary>
		/// Indicates that headers contained in 'parsed' classes that were not parsed properly should be ignored and parsing of 
		/// the message may continue; default is to halt parsing and throw an exception.
		/// </summary>
		IgnoreUnparsableHeaders = 1,

		/// <summary>
		/// Indicates that problematic signatures should be ignored; default is to halt parsing and throw an exception.
		/// </summary>
		IgnoreUnparsableSignatures = 2,

		/// <summary>
		/// Indicates that PEEK will be used when invoking method GetMessage instead of BODY[].
		/// </summary>
		UsePeekForGetMessage = 4
	}

	/// <summary>
	/// Represents response code sent by the Imap server.
	/// </summary>
	public enum ImapResponseCode
	{
		/// <summary>
		/// Unknown response code.
		/// </summary>
		Unknown = -1,

		/// <summary>
		/// The command has been successfully processed.
		/// </summary>
		Ok = 0,

		/// <summary>
		/// The Imap server is ready to accept continuation data.
		/// </summary>
		ContinuationRequest = 1,

		/// <summary>
		/// Unsolicited message from peer.
		/// </summary>
		Unsolicited = 2,

		/// <summary>
		/// The command failed.
		/// </summary>
		No = 3,

		/// <summary>
		/// The Imap server did not understand the command.
		/// </summary>
		Bad = 4,
	}

	/// <summary>
	/// The kind of parameter of a texual IMAP search request.
	/// </summary>
	public enum ImapSearchParameterType
	{
		/// <summary>
		/// Logical conjunction of something. Holds a list of parameters that must all be true.
		/// </summary>
		And,

		/// <summary>
		/// Logical disjunction. Holds a list of parameters true if any of them true.
		/// </summary>
		Or,

		/// <summary>
		/// Logical negation. Holds a single parameter that enclosed to the <c>not(...)</c> term.
		/// </summary>
		Not,


		/// <summary>
		/// The name of criteria, if the value is valid for the criteria.
		/// </summary>
		Leaf,
	}

	/// <summary>
	/// ImapState
	/// </summary>
	public enum ImapState
	{
		/// <summary>
		/// Disconnected.
		/// </summary>
		Disconnected = 0,

		/// <summary>
		/// Connecting.
		/// </summary>
		Connecting,

		/// <summary>
		/// Ready.
		/// </summary>
		Ready,

		/// <summary>
		/// Sending.
		/// </summary>
		Sending,

		/// <summary>
		/// Reading.
		/// </summary>
		Reading,

		/// <summary>
		/// Disposed.
		/// </summary>
		Disposed = 6,
	}

	/// <summary>
	/// State of the transfer in an interrupted operation.
	/// </summary>
	public enum ImapTransferState
	{
		/// <summary>
		/// No transfer is to be interrupted.
		/// </summary>
		None = 0,

		/// <summary>
		/// Initiated and interrupted download of a message.
		/// </summary>
		Downloading,

		/// <summary>
		/// Initiated and interrupted transfer of a message.
		/// </summary>
		Uploading,
	}
}
