using System;
using System.ComponentModel;

namespace Rebex.Net
{
	/// <summary>
	/// Specifies POP3 options.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	[Flags]
	public enum Pop3Options
	{
		/// <summary>
		/// No options.
		/// </summary>
		None = 0,

		/// <summary>
		/// Ignore unparsable headers (broken headers will be treated as message body).
		/// </summary>
		IgnoreUnparsableHeaders = 0x01,

		/// <summary>
		/// Do not raise an exception when parsing of certificates or signatures fails (certificates or signatures will be missing).
		/// </summary>
		IgnoreUnparsableSignatures = 0x02,

		/// <summary>
		/// Enforce a unique ID for all messages. Throws an exception on duplicity.
		/// </summary>
		DoNotAllowDuplicateUniqueIds = 0x04,

		/// <summary>
		/// Some MIME messages retrieved by LIST/RETR have slightly incorrect ending.
		/// When nonstandard ending is encountered, the MIME-part is ignored by default.
		/// With this options, the ending is allowed and the MIME-part is taken into the account.
		/// </summary>
		IgnoreInvalidEndings = 0x08,

		/// <summary>
		/// Disables the retrieve workaround for Gmail servers.
		/// </summary>
		DisableGmailRetrieveWorkaround = 0x10,
	}

	/// <summary>
	/// Specifies POP3 state.
	/// </summary>
	public enum Pop3State
	{
		/// <summary>
		/// The Pop3 object is disconnected from the server and ready to connect.
		/// </summary>
		Disconnected = 0,

		/// <summary>
		/// The Pop3 object is in the process of connecting to the server (waiting for response from the server).
		/// </summary>
		Connecting = 1,

		/// <summary>
		/// The Pop3 object is connected to the server and ready to send requests.
		/// </summary>
		Ready = 2,

		/// <summary>
		/// The Pop3 object is in the process of uploading data to the server.
		/// TransferState property tells what exactly is it sending.
		/// </summary>
		Sending = 3,

		/// <summary>
		/// The Pop3 object is in the process of reading data from server (waiting for the response).
		/// TransferState property tells what exactly is it reading.
		/// </summary>
		Reading = 4,

		/// <summary>
		/// The Pop3 object is in the process of buffering incoming data.
		/// TransferState property tells what exactly is it downloading.
		/// </summary>
		Downloading = 8,

		/// <summary>
		/// The Pop3 object was disposed.
		/// </summary>
		Disposed = 6,
	}

	/// <summary>
	/// Specifies what the Pop3 object is transferring when in Downloading state.
	/// </summary>
	public enum Pop3TransferState
	{
		/// <summary>
		/// The Pop3 object is not in Downloading state.
		/// </summary>
		None = 0,

		/// <summary>
		/// The Pop3 object is in Downloading state.
		/// </summary>
		Downloading = 1,
	}
}
