namespace Rebex.Net
{
	using Rebex;
	using System;
	using System.Security.Cryptography;
	using System.Security.Cryptography.X509Certificates;
	using System.Security.Authentication;

	#region Enumerations

	/// <summary>
	/// Specifies POP3 extensions.
	/// </summary>
	/// <remarks>
	/// This enumeration has a FlagsAttribute attribute that allows a bitwise combination of its member values.
	/// </remarks>
	[Flags]
	public enum Pop3Extensions : long
	{
		None = 0,

		/// <summary>
		/// APOP authentication support.
		/// </summary>
		APop = 1 << 0,

		/// <summary>
		/// Allow all extensions supported by the library.
		/// </summary>
		All = APop
	}

	/// <summary>
	/// Specifies authentication scheme to use.
	/// </summary>
	public enum Pop3Authentication
	{
		/// <summary>
		/// Automatically select authentication method.
		/// </summary>
		/// <remarks>
		/// The selected method depends on which methods are reported as supported
		/// and which are preferred in the given situation.
		/// </remarks>
		Auto,

		/// <summary>
		/// PLAIN (PLAIN SASL) authentication method.
		/// </summary>
		Plain,

		/// <summary>
		/// DIGEST-MD5 (Digest SASL) authentication method.
		/// </summary>
		DigestMD5,

		/// <summary>
		/// CRAM-MD5 (CRAM MD5 SASL) authentication method.
		/// </summary>
		CramMD5,

		/// <summary>
		/// LOGIN (Login SASL) authentication method.
		/// </summary>
		Login,

		/// <summary>
		/// Clear-text authentication (USER/PASS commands).
		/// </summary>
		ClearText,

		/// <summary>
		/// APOP authentication.
		/// </summary>
		APop,

		/// <summary>
		/// NTLM (NTLM SASL) authentication method.
		/// </summary>
		Ntlm,

		/// <summary>
		/// GSSAPI (Kerberos v5 GSSAPI) SASL authentication method.
		/// </summary>
		GssApi = 9
	}

	/// <summary>
	/// Specifies the way of establishing a secure connection.
	/// </summary>
	public enum Pop3Security
	{
		/// <summary>
		/// Establish an ordinary (non-secure) connection.
		/// </summary>
		Unsecure = 0,

		/// <summary>
		/// Establish an implicit TLS/SSL secure connection.
		/// </summary>
		/// <remarks>
		/// <para>
		/// When you specify Implicit, Pop3 will
		/// require a TLS connection to the server. The TLS/SSL connection must be
		/// established successfully or the Connect call will throw an
		/// exception.
		/// </para>
		/// <para>
		/// Use implicit TLS/SSL when connecting to a server that is configured to accept
		/// only secure connections, i.e. on TCP port 995.
		/// </para>
		/// </remarks>
		Implicit = 1,

		/// <summary>
		/// Establish an explicit TLS/SSL secure connection.
		/// </summary>
		/// <remarks>
		/// <para>
		/// When you specify Explicit, Pop3 will
		/// initially create an ordinary (non-secure) connection and
		/// check for presence of STLS command on the server.
		/// If found, TLS/SSL negotiation is performed over
		/// that connection, effectively securing it.
		/// If STLS command is not present, the connection fails.
		/// </para>
		/// <note>
		/// Cleartext logins are not allowed over an unsecured connection even if the underlying connection
		/// is upgraded to a secure connection later.
		/// </note>
		/// </remarks>
		Explicit = 2,

		/// <summary>
		/// Same as <see cref="Explicit"/>.
		/// </summary>
		Secure = 2
	}

	/// <summary>
	/// Specifies one of the mail item distinguishing attributes.
	/// </summary>
	public enum Pop3MessageInfoComparerType
	{
		/// <summary>
		/// Distinguish by <see cref="Pop3MessageInfo.Number">Number</see> value.
		/// </summary>
		SequenceNumber,

		/// <summary>
		/// Distinguish by <see cref="MailMessage.Date">OriginationDate</see> header value.
		/// </summary>
		OriginationDate,

		/// <summary>
		/// Distinguish by <see cref="MailMessage.From">From</see> header value.
		/// </summary>
		From,

		/// <summary>
		/// Distinguish by <see cref="MailMessage.To">To</see> header value.
		/// </summary>
		To,

		/// <summary>
		/// Distinguish by <see cref="MailMessage.Subject">Subject</see> header value.
		/// </summary>
		Subject
	}

	/// <summary>
	/// Specifies POP3 options that control how messages are parsed.
	/// </summary>
	/// <remarks>
	/// This enumeration has a FlagsAttribute attribute that allows a bitwise combination of its member values.
	/// </remarks>
	[Flags]
	public enum Pop3Options : int
	{
		/// <summary>
		/// None of the options is used.
		/// </summary>
		None = 0,

		/// <summary>
		/// MIME headers with unsupported charset encoding or invalid format are ignored.
		/// </summary>
		/// <remarks>
		/// <para>
		/// If set, Pop3 will ignore headers which are unsupported or invalid and continue in parsing the message.
		/// If cleared, exception will be thrown on such a message.
		/// </para>
		/// </remarks>
		IgnoreUnparsableHeaders = 1 << 0,

		/// <summary>
		/// Parsing of digital signatures in messages is skipped.
		/// </summary>
		/// <remarks>
		/// <para>
		/// If set, Pop3 will skip the parsing of digital signatures contained in messages.
		/// If cleared, Pop3 will parse digital signatures and provide them with parsed
		/// messages if they are present, ignoring any unparsable instances.
		/// </para>
		/// </remarks>
		IgnoreUnparsableSignatures = 1 << 1,

		/// <summary>
		/// Two or more messages with identical unique IDs are not allowed.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This flag affects only messages obtainable with <see cref="Pop3.GetList"/> and related methods.
		/// </para>
		/// </remarks>
		DoNotAllowDuplicateUniqueIds = 1 << 2,

		/// <summary>
		/// Invalid endings in multipart messages are ignored and message parsing continues.
		/// </summary>
		/// <remarks>
		/// <para>
		/// If set, Pop3 will continue in parsing when message is not properly closed by
		/// the final boundary.
		/// If cleared, exception will be thrown in such cases.
		/// </para>
		/// </remarks>
		IgnoreInvalidEndings = 1 << 3,

		/// <summary>
		/// Disable a workaround of the issue with retrieving particular messages from the GMail POP3 server.
		/// </summary>
		/// <remarks>
		/// <para>
		/// If set, Pop3 will not use a workaround for the issue with
		/// the GMail POP3 server that always returns an error when retrieving
		/// a message marked for deletion.
		/// </para>
		/// </remarks>
		DisableGmailRetrieveWorkaround = 1 << 4
	}

	/// <summary>
	/// Specifies fields to return from the <see cref="Pop3.GetList(Pop3ListFields)"/> call.
	/// </summary>
	/// <remarks>
	/// This enumeration has a FlagsAttribute attribute that allows a bitwise combination of its member values.
	/// </remarks>
	[Flags]
	public enum Pop3ListFields
	{
		None = 0,

		/// <summary>
		/// Sequence number of the message in the maildrop.
		/// </summary>
		SequenceNumber = 1 << 0,

		/// <summary>
		/// Unique ID of the message.
		/// </summary>
		UniqueId = 1 << 1,

		/// <summary>
		/// Size of the message in bytes.
		/// </summary>
		Length = 1 << 2,

		/// <summary>
		/// Fast query: Number, UniqueId, Length.
		/// </summary>
		Fast = SequenceNumber | UniqueId | Length,

		/// <summary>
		/// Full query: Number, UniqueId, Length, Headers.
		/// </summary>
		FullHeaders = Fast | 1 << 3,
	}

	/// <summary>
	/// Specifies state of a POP3 session.
	/// </summary>
	public enum Pop3State
	{
		/// <summary>
		/// No session opened, connection is down.
		/// </summary>
		Disconnected = 0,

		/// <summary>
		/// Beginning of session, connection is being initialized.
		/// </summary>
		Connecting = 1,

		/// <summary>
		/// Session opened - ready for commands.
		/// </summary>
		Ready = 2,

		/// <summary>
		/// Sending command or data to the remote host.
		/// </summary>
		Sending = 3,

		/// <summary>
		/// Reading response or list from the remote host.
		/// </summary>
		Reading = 4,

		/// <summary>
		/// Downloading data from the remote host.
		/// </summary>
		Downloading = 8,

		/// <summary>
		/// Object is disposed, cannot be used.
		/// </summary>
		Disposed = 6,
	}

	#endregion

	#region Delegates

	/// <summary>
	/// Represents a callback that is fired when the status of a POP3 object has changed.
	/// </summary>
	public delegate void Pop3StateChangedEventHandler(object sender, Pop3StateChangedEventArgs e);

	/// <summary>
	/// Represents a callback that is fired when transfer status has changed.
	/// </summary>
	public delegate void Pop3TransferProgressEventHandler(object sender, Pop3TransferProgressEventArgs e);

	/// <summary>
	/// Called by Pop3 when command is sent on a control connection.
	/// </summary>
	public delegate void Pop3CommandSentEventHandler(object sender, Pop3CommandSentEventArgs e);

	/// <summary>
	/// Called by Pop3 when command reply is read from a control connection.
	/// </summary>
	public delegate void Pop3ResponseReadEventHandler(object sender, Pop3ResponseReadEventArgs e);

	#endregion
}
