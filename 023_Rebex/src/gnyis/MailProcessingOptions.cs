namespace gnyis
{
	/// <summary>
	/// Represents mail processing options.
	/// </summary>
	internal class MailProcessingOptions
	{
		/// <summary>
		/// Removes the "Received" header field from the message.
		/// </summary>
		/// <remarks>
		/// This option is usually useful for applications that work with
		/// e-mail messages stored in mailbox files. The "Received" header field
		/// is a unique header field of each message and is predominantly used by
		/// mail servers (SMTP servers) during routing.
		/// </remarks>
		private bool removeReceivedField;

		/// <summary>
		/// Merges folded header lines.
		/// </summary>
		/// <remarks>
		/// Removes unnecessary whitespace characters in message header fields that
		/// are folded, ie. stretch across multiple lines.
		/// With this option enabled, all those header fields will be merged together
		/// and transformed to a format more suitable for storing those messages
		/// in mailbox files.
		/// </remarks>
		private bool unfoldHeaders;

		/// <summary>
		/// Restores '&lt;' and '&gt;' characters around the Message-ID and related
		/// header fields.
		/// </summary>
		/// <remarks>
		/// Some mailers use the Message-ID header fields in their "From" lines
		/// in mailbox files, which results in an invalid "From" line. This option adds
		/// the '&lt;' and '&gt;' characters around following header fields
		/// to ensure the proper 'From' line format:
		/// <ul>
		/// 	<li>Message-ID</li>
		/// 	<li>Resent-Message-ID</li>
		/// 	<li>In-Reply-To</li>
		/// 	<li>References</li>
		/// 	<li>Supersedes (by the virtue of Supersedes and Control header analogy)</li>
		/// </ul>
		/// </remarks>
		private bool restoreMessageIdBrackets;

		/// <summary>
		/// Removes the "X-UIDL" header field (if present).
		/// </summary>
		/// <remarks>
		/// If <see cref="removeReceivedField">removeReceivedField</see> is false, this
		/// option allows to remove only "X-UIDL" value, protecting "Received" header
		/// from being removed.
		/// </remarks>
		private bool removeUidlField;

		/// <summary>
		/// The scheme of the source message processing.
		/// </summary>
		private udizx sourceProcessing;

		/// <summary>
		/// The scheme of the new message processing.
		/// </summary>
		private udizx resultProcessing;

		/// <summary>
		/// Internal only: no public property exposes it, and the constructor leaves it false. What
		/// reads it is not part of these options.
		/// </summary>
		private bool formattingFlag;

		/// <summary>
		/// Causes removal of the "Received" header field from the message.
		/// </summary>
		public bool RemoveReceivedField
		{
			get
			{
				return removeReceivedField;
			}
			set
			{
				// Independent of RemoveUidlField: turning this off does not stop X-UIDL removal,
				// and turning it on does not imply it.
				removeReceivedField = value;
			}
		}

		/// <summary>
		/// Unfolds long message header field lines.
		/// </summary>
		public bool UnfoldHeaders
		{
			get
			{
				return unfoldHeaders;
			}
			set
			{
				unfoldHeaders = value;
			}
		}

		/// <summary>
		/// Restores '&lt;' and '&gt;' characters around the Message-ID and related header fields.
		/// </summary>
		public bool RestoreMessageIdBrackets
		{
			get
			{
				return restoreMessageIdBrackets;
			}
			set
			{
				restoreMessageIdBrackets = value;
			}
		}

		/// <summary>
		/// Causes the removal of the "X-UIDL" header field (if present).
		/// </summary>
		public bool RemoveUidlField
		{
			get
			{
				return removeUidlField;
			}
			set
			{
				removeUidlField = value;
			}
		}

		/// <summary>
		/// Specifies how the original message will be processed.
		/// </summary>
		public udizx SourceProcessing
		{
			get
			{
				return sourceProcessing;
			}
			set
			{
				// No validation is done here, so any udizx value, including one outside the named
				// members, is stored as given.
				sourceProcessing = value;
			}
		}

		/// <summary>
		/// Specifies how the resulting message will be processed.
		/// </summary>
		public udizx ResultProcessing
		{
			get
			{
				return resultProcessing;
			}
			set
			{
				resultProcessing = value;
			}
		}

		/// <summary>
		/// Setting this has no effect on the four header options; it is stored alone and read back
		/// unchanged.
		/// </summary>
		internal bool FormattingFlag
		{
			get
			{
				return formattingFlag;
			}
			set
			{
				formattingFlag = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of <see cref="MailProcessingOptions" />.
		/// </summary>
		internal MailProcessingOptions()
		{
			// Defaults favour mailbox storage: folded header lines are joined and Message-ID
			// brackets restored, while both removal options stay false, so Received and X-UIDL
			// headers are kept unless a caller opts in.
			UnfoldHeaders = true;
			RestoreMessageIdBrackets = true;
			// The original and the resulting message start with different udizx schemes, ujdci for
			// the source and pzboq for the result; swapping them changes how each message is
			// handled.
			SourceProcessing = udizx.ujdci;
			ResultProcessing = udizx.pzboq;
		}
	}
}
