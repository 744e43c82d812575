namespace Rebex.Net
{
	using System;
	using System.Text;
	using System.IO;
	using System.Collections;
	using System.Collections.Generic;

	using Rebex;
	using Rebex.Mime;
	using Rebex.Mime.Headers;
	using Rebex.Internal;
	using ObjectList = lagni.ResponseList;
	using ImapHelper = lagni.ImapStringTools;

	/// <summary>
	/// Represents an information about a single IMAP message.
	/// </summary>
	[Serializable]
	public sealed class ImapMessageInfo
	{
		private int sequenceNumber; 
		private string uniqueId;
		private ImapMessageFlags flags;
		private string[] keywords;
		private MimeMessage headers;
		private ImapListFields validFields;

		private long size;
		private MailDateTime receivedDate;

		private List<Exception> headersParsingError;
		private Exception bodyParsingError;

		private byte[] rawHeaderBuf;
		private byte[] rawBodyBuf;
		private string bodyText;
		private string bodyHtml;

		private ArrayList parts = new ArrayList();

		private bool hasAttachment;
		private bool hasResources;
		private bool isSignedOrEncrypted;


		/// <summary>
		/// Gets a value specifying which fields are valid.
		/// </summary>
		public ImapListFields ValidFields
		{
			get
			{
				return this.validFields;
			}
		}

		/// <summary>
		/// Gets the error that occurred while trying to parse message headers.
		/// If the error isn't thrown, returns null.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property is used for troubleshooting only and only makes sense in 
		/// case unparsable messages. All the other properties act as if a not 
		/// parseable header doesn't exist.
		/// </para>
		/// </remarks>
		/// <seealso cref="ImapListFields"/>
		public Exception HeadersParsingError
		{
			get
			{
				if (this.headersParsingError != null && this.headersParsingError.Count > 0)
					return this.headersParsingError[0];
				else
					return null;
			}
		}

		/// <summary>
		/// Gets the errors that occurred while trying to parse message headers.
		/// If there were no errors, returns an empty array.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This method is used for troubleshooting only and only makes sense for
		/// unparsable header fields. All the other mehods and properties act as if a
		/// not parseable header doesn't exist.
		/// </para>
		/// </remarks>
		public Exception[] GetHeaderParsingErrors()
		{
			if (this.headersParsingError == null)
				return new Exception[0];

			return this.headersParsingError.ToArray();
		}

		/// <summary>
		/// Gets the error that occurred while trying to parse message body.
		/// If the error isn't thrown, returns null.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property is used for troubleshooting only and only makes sense in 
		/// case unparseable bodies. All the other properties act as if the body 
		/// isn't parseable and didn't exist.
		/// </para>
		/// </remarks>
		/// <seealso cref="ImapListFields"/>
		public Exception BodyParsingError
		{
			get
			{
				return this.bodyParsingError;
			}
		}

		internal byte[] RawBody
		{
			get
			{
				return rawBodyBuf;
			}
		}

		internal byte[] RawHeaders
		{
			get
			{
				return rawHeaderBuf;
			}
		}

		/// <summary>
		/// Gets the message headers as they were received from the server.
		/// </summary>
		/// <returns>Headers as byte stream as they were received from the server.</returns>
		/// <remarks>
		/// <para>
		/// This method returns headers before any parsing was performed, 
		/// thus returning an unpursed and unaltered field content.
		/// </para>
		/// <para>
		/// The byte array contains also header name in 7-bit ASCII followed with colon and
		/// separator space. Commonly for example for the Subject field, it is visioble
		/// as <i>Subject:&#160;...</i>and the size of the buffer is the same as the size
		/// reported for the RFC822.HEADER field by the IMAP server.
		/// </para>
		/// </remarks>
		public byte[] GetRawHeaders()
		{
			if (rawHeaderBuf == null)
				return null;

			return (byte[])rawHeaderBuf.Clone();
		}

		/// <summary>
		/// Clears the identifiers the caller did not ask for, so a value that came back anyway is
		/// not exposed.
		/// </summary>
		internal void MaskValidFields(ImapListFields mask)
		{
			if ((mask & ImapListFields.UniqueId) == 0)
				this.uniqueId = null;

			if ((mask & ImapListFields.SequenceNumber) == 0)
				sequenceNumber = 0;

			// Without a text or HTML body, the body structure is reported as not valid, even if it
			// was requested.
			if (bodyText == null && bodyHtml == null)
				validFields &= ~ImapListFields.Body;
		}

		internal ImapMessageInfo(int sequenceNumber, ImapListFields validFields)
		{
			this.sequenceNumber = sequenceNumber;
			this.flags = ImapMessageFlags.None;
			this.headers = new MimeMessage();
			this.validFields = validFields;
		}

		internal ImapMessageInfo(string uniqueId, ImapListFields validFields)
		{
			this.uniqueId = uniqueId;
			this.flags = ImapMessageFlags.None;
			this.headers = new MimeMessage();
			this.validFields = validFields;
		}

		internal ImapMessageInfo(int sequenceNumber, ImapListFields validFields, string uniqueId, long size, DateTime receivedDate, MimeMessage headers) : this(sequenceNumber, validFields)
		{
			this.uniqueId = uniqueId;
			this.size = size;
			this.receivedDate = new MailDateTime(receivedDate);
			this.headers = headers;
		}

		internal void SetFieldContent(string specifier, object value)
		{
			SetFieldContent(specifier, value, false, false, false);
		}

		internal void SetFieldContent(string specifier, object value, bool storeRawHeaders, bool parseHeaders, bool mapHeaders)
		{
			ObjectList list = value as ObjectList;
			byte[] buffer = value as byte[];

			switch (specifier)
			{
				case "BODY[]":
				case "BODY.PEEK[]":
				case "RFC822":
				{
					// The full message is kept only when raw storage is requested; otherwise it is
					// dropped.
					if (buffer != null && storeRawHeaders)
						this.rawBodyBuf = buffer;

					break;
				}

				case "BODY[HEADER]":
				case "BODY.PEEK[HEADER]":
				case "RFC822.HEADER":
				{
					if (buffer == null)
						break;
						
					// Raw header bytes are stored even when parsing is skipped, so GetRawHeaders
					// works either way.
					this.rawHeaderBuf = buffer;

					if (!parseHeaders)
						break;

					ParseRawHeaders(buffer);

					break;
				}

				case "BODY":
				{
					if (list == null)
						break;

					GetBodyParts(list, "", ImapMessagePartKind.Text);

					break;
				}

				case "BODY.PLAIN":
				case "BODY.HTML":
				{
					Stream content = value as Stream;
					StoreBody(specifier, content);

					break;
				}

				case "RFC822.SIZE":
				{
					// A missing or non-numeric size falls back to 0 rather than throwing.
					this.size = ImapHelper.ParseLong(ObjectList.ItemToString(value, EncodingTools.ASCII), 0L);

					break;
				}

				case "UID":
				{
					this.uniqueId = value as string;

					break;
				}

				case "INTERNALDATE":
				{
					string string_value = ObjectList.ItemToString(value, EncodingTools.ASCII);

					if (string_value == null)
						break;

					// The date is parsed through a Date header so the server's date text goes
					// through the MIME date parser; a value it cannot read leaves receivedDate
					// null.
					this.receivedDate = new MimeHeader("Date", string_value).Value as MailDateTime;

					break;
				}

				case "FLAGS":
				{
					if (list == null)
						break;

					flags = ImapHelper.ParseFlags(list);
					keywords = ImapHelper.GetKeywords(list);

					if (keywords != null)
						flags |= ImapMessageFlags.Keywords;
					else
						flags &= ~ImapMessageFlags.Keywords;

					break;
				}

				case "ENVELOPE":
				{
					if (list == null)
						break;

					ParseEnvelopeSpecification(list, mapHeaders);

					break;
				}
			}
		}

		private void StoreBody(string specifier, Stream content)
		{
			try
			{
				MimeMessage mime_message = new MimeMessage();
				mime_message.Options = MimeOptions.AllowAnyTextCharacters;
				mime_message.Load(content);

				string body = mime_message.ContentString;

				switch (specifier)
				{
					case "BODY.HTML": bodyHtml = body; break;
					case "BODY.PLAIN": bodyText = body; break;
				}
			}
			catch (MimeException error)
			{
				// A body that fails to parse is left unset and the error is kept for
				// BodyParsingError; the stream is closed in every case.
				validFields &= ~ImapListFields.Body;
				bodyParsingError = error;
			}
			finally
			{
				content.Close();
			}
		}
		
		private void ParseRawHeaders(byte[] content)
		{
			try
			{
				MemoryStream stream = new MemoryStream(content, false);
				MimeMessage message = new MimeMessage();
				message.Options = MimeOptions.AllowAnyTextCharacters;
				message.Load(stream);
				headers = message;
			}
			catch (MimeException error)
			{
				// On a header parse failure only the Fast fields stay valid, and a placeholder
				// message stands in so the header properties never see null.
				validFields &= ImapListFields.Fast;
				AddHeaderParsingErrors(error);

				headers = new MimeMessage();
				headers.Subject = "Unparsable headers.";
			}
		}

		private void ParseEnvelopeSpecification(ObjectList envelope, bool parseHeaders)
		{
			// An envelope has ten fixed positions (date, subject, from, sender, reply-to, to, cc,
			// bcc, in-reply-to, message-id); fewer means the response cannot be read.
			if (envelope.Count < 10)
				throw new ImapException("Unable to parse server response.", ImapExceptionStatus.ParsingError);

			MimeMessage output = new MimeMessage();

			// The non-short-circuit & makes every field parse even after one fails, so each error
			// is recorded and the good fields still reach the headers.
			bool phase = true
				& Parse("Date", delegate { string value = envelope.GetString(0); if (value != null) output.Headers.Add("Date", value); })
				& Parse("Subject", delegate { string value = envelope.GetString(1, true); if (value != null) output.Headers.Add("Subject", value); })
				& Parse("From", delegate { output.Headers.Add(new MimeHeader("From", GetAddressCollection(envelope.GetItem(2)))); })
				& Parse("Sender", delegate { MailAddressCollection value = GetAddressCollection(envelope.GetItem(3)); if (value.Count > 0) output.Headers.Add(new MimeHeader("Sender", value[0])); })
				& Parse("Reply-To", delegate { output.Headers.Add(new MimeHeader("Reply-To", GetAddressCollection(envelope.GetItem(4)))); })
				& Parse("To", delegate { output.Headers.Add(new MimeHeader("To", GetAddressCollection(envelope.GetItem(5)))); })
				& Parse("Cc", delegate { output.Headers.Add(new MimeHeader("Cc", GetAddressCollection(envelope.GetItem(6)))); })
				& Parse("Bcc", delegate { output.Headers.Add(new MimeHeader("Bcc", GetAddressCollection(envelope.GetItem(7)))); })
				& Parse("In-Reply-To", delegate { string value = envelope.GetString(8); if (value != null) output.Headers.Add("In-Reply-To", value); })
				& Parse("Message-ID", delegate { string value = envelope.GetString(9); if (value != null) output.Headers.Add("Message-ID", value); });

			headers = output;

			// Field errors alter the subject and valid fields only when header mapping was
			// requested; otherwise the partly filled headers are used as they are.
			if (!phase && parseHeaders)
			{
				headers.Subject = "Unparsable envelope.";
				validFields &= ~(ImapListFields.Envelope & ~ImapListFields.Fast);
			}
		}

		/// <summary>
		/// Runs one field parser and turns an IMAP or MIME failure into a recorded error that names
		/// the field; any other exception passes through.
		/// </summary>
		private bool Parse(string name, Action parse)
		{
			Exception error;

			try
			{
				parse();
				error = null;
			}
			catch (ImapException e)
			{
				error = e;
			}
			catch (MimeException e)
			{
				error = e;
			}

			if (error != null)
			{
				error = new ImapException("Error while parsing '" + name + "' field: " + error.Message, error, ImapExceptionStatus.ParsingError);
				AddHeaderParsingErrors(error);
				return false;
			}

			return true;
		}

		private void AddHeaderParsingErrors(Exception error)
		{
			if (headersParsingError == null)
				headersParsingError = new List<Exception>();

			headersParsingError.Add(error);
		}

		/// <summary>
		/// A part counts as text when it is a leaf of type text, or an alternative or related
		/// multipart; in a mixed part it marks where the attachments begin.
		/// </summary>
		private static bool IsTextBody(ObjectList part)
		{
			bool isMultipart;
			string type, subtype;
			int index;

			if (!GetParsingData(part, out isMultipart, out type, out subtype, out index))
				return false;

			if (isMultipart)
			{
				if (String.Compare(subtype, "alternative", StringComparison.OrdinalIgnoreCase) == 0) // TCHAR:TESTED // just ascii
					return true;

				if (String.Compare(subtype, "related", StringComparison.OrdinalIgnoreCase) == 0) // TCHAR:TESTED // just ascii
					return true;
			}
			else
			{
				if (String.Compare(type, "text", StringComparison.OrdinalIgnoreCase) == 0) // TCHAR:TESTED // just ascii
					return true;
			}

			return false;
		}

		/// <summary>
		/// Reads a body structure list. A multipart begins with nested lists followed by the
		/// subtype, so index ends up as the child count; for example ((..)(..) "mixed") gives index
		/// 2. A leaf part needs at least six items and always reports index 0.
		/// </summary>
		private static bool GetParsingData(ObjectList part, out bool isMultipart, out string type, out string subtype, out int index)
		{
			if (part.Count < 2)
			{
				isMultipart = false;
				type = null;
				subtype = null;
				index = 0;
				return false;
			}

			type = part.GetString(0);
			if (type == null)
			{
				type = "multipart";
				isMultipart = true;

				subtype = null;
				index = 0;

				for (int i = 0; i < part.Count; i++)
				{
					if (part.GetItem(i) is ObjectList)
						index = i + 1;
					else
					{
						subtype = part.GetString(i);
						break;
					}
				}

				if (subtype == null)
				{
					// A multipart with no subtype string cannot be classified, so it is rejected.
					subtype = null;
					return false;
				}
			}
			else
			{
				isMultipart = false;

				index = 0;

				if (part.Count < 6)
				{
					subtype = null;
					return false;
				}

				subtype = part.GetString(1);
			}

			return true;
		}

		/// <summary>
		/// Walks the body structure depth-first and adds a part record for each leaf. Section ids
		/// are built as dotted 1-based paths; for example the second child of the first child
		/// becomes "1.2".
		/// </summary>
		private void GetBodyParts(ObjectList part, string sectionPrefix, ImapMessagePartKind kind)
		{
			bool isMultipart;
			string type, subtype;
			int index;

			if (!GetParsingData(part, out isMultipart, out type, out subtype, out index))
				return;

			if (isMultipart)
			{
				// Only the signed content, which is the first child, is walked; the signature part
				// is not listed.
				if (String.Compare(subtype, "signed", StringComparison.OrdinalIgnoreCase) == 0) // TCHAR:TESTED // just ascii
				{
					isSignedOrEncrypted = true;

					ObjectList child = part.GetItem(0) as ObjectList;
					if (child != null)
						GetBodyParts(child, sectionPrefix + "1.", kind);
				}
				else if (String.Compare(subtype, "alternative", StringComparison.OrdinalIgnoreCase) == 0) // TCHAR:TESTED // just ascii
				{
					for (int i = 0; i < index; i++)
					{
						ObjectList child = part.GetItem(i) as ObjectList;
						if (child != null)
							GetBodyParts(child, sectionPrefix + (i + 1).ToString() + ".", kind);
					}
				}
				else if (String.Compare(subtype, "mixed", StringComparison.OrdinalIgnoreCase) == 0) // TCHAR:TESTED // just ascii
				{
					for (int i = 0; i < index; i++)
					{
						ObjectList child = part.GetItem(i) as ObjectList;
						if (child != null)
						{
							GetBodyParts(child, sectionPrefix + (i + 1).ToString() + ".", kind);
							// After the first text-like child of a mixed part, every later sibling
							// is treated as an attachment.
							if (IsTextBody(child))
								kind = ImapMessagePartKind.Attachment;
						}
					}
				}
				else
				{
					ObjectList child = part.GetItem(0) as ObjectList;
					if (child != null)
						GetBodyParts(child, sectionPrefix + "1.", kind);

					// In related and other multiparts the first child keeps the incoming kind, and
					// the remaining children become resources or attachments.
					if (String.Compare(subtype, "related", StringComparison.OrdinalIgnoreCase) == 0) // TCHAR:TESTED // just ascii
						kind = ImapMessagePartKind.LinkedResource;
					else
						kind = ImapMessagePartKind.Attachment;

					for (int i = 1; i < index; i++)
					{
						child = part.GetItem(i) as ObjectList;
						if (child != null)
							GetBodyParts(child, sectionPrefix + (i + 1).ToString() + ".", kind);
					}
				}
			}
			else
			{
				if (String.Compare(type, "application", StringComparison.OrdinalIgnoreCase) == 0 && subtype != null) // TCHAR:TESTED // just ascii
				{
					// Encrypted or enveloped content is only flagged; its inner parts cannot be
					// seen, so no part record is added.
					if (String.Compare(subtype, "pkcs7-mime", StringComparison.OrdinalIgnoreCase) == 0) // TCHAR:TESTED // just ascii
					{
						isSignedOrEncrypted = true;
						return;
					}

					if (String.Compare(subtype, "x-pkcs7-mime", StringComparison.OrdinalIgnoreCase) == 0) // TCHAR:TESTED // just ascii
					{
						isSignedOrEncrypted = true;
						return;
					}
				}

				if (String.Compare(type, "multipart", StringComparison.OrdinalIgnoreCase) == 0) // TCHAR:TESTED // just ascii
				{
					if (subtype != null && String.Compare(subtype, "signed", StringComparison.OrdinalIgnoreCase) == 0) // TCHAR:TESTED // just ascii
					{
						isSignedOrEncrypted = true;
					}

					return;
				}

				// In text context a non-text leaf is still reported as an attachment.
				if (kind == ImapMessagePartKind.Text && String.Compare(type, "text", StringComparison.OrdinalIgnoreCase) != 0) // TCHAR:TESTED // just ascii
					kind = ImapMessagePartKind.Attachment;

				{
					if (subtype == null)
						subtype = "unknown";
					else
						subtype = subtype.ToLowerInvariant();

					string contentId = part.GetString(3);
					string contentDescription = part.GetString(4);

					string contentEncoding = part.GetString(5);
					if (contentEncoding == null)
						contentEncoding = "7bit";
					else
						contentEncoding = contentEncoding.ToLowerInvariant();

					uint size = ImapHelper.ParseUInt(part.GetString(6), 0U);

					// get content paramaters
					ObjectList parameters = part.GetItem(2) as ObjectList;
					string characterSet = null;
					string fileName = null;

					if (parameters != null)
					{
						// Parameters come as name/value pairs; a trailing unpaired name is
						// ignored, and the first charset and the first name win.
						for (int i = 0; i < parameters.Count - 1; i += 2)
						{
							string key = parameters.GetString(i);
							string value = parameters.GetString(i + 1, true);

							if (String.Compare(key, "charset", StringComparison.OrdinalIgnoreCase) == 0)
							{ // TCHAR:TESTED // just ascii
								if (characterSet == null)
									characterSet = value;
							}
							else if (String.Compare(key, "name", StringComparison.OrdinalIgnoreCase) == 0 && fileName == null)
							{ // TCHAR:TESTED // just ascii
								fileName = value;
							}
						}
					}
					
					// With no name parameter, the content description serves as the file name.
					if (fileName == null)
						fileName = contentDescription;

					// A single-part message uses the section name TEXT; otherwise the trailing dot
					// is cut, so "1.2." becomes "1.2".
					if (sectionPrefix.Length == 0)
						sectionPrefix = "TEXT";
					else
						sectionPrefix = sectionPrefix.Substring(0, sectionPrefix.Length - 1);

					ImapMessagePart messagePart = new ImapMessagePart(
						type, subtype, contentId,
						characterSet, contentEncoding, fileName, size, sectionPrefix, kind);

					parts.Add(messagePart);

					switch (messagePart.Kind)
					{
						case ImapMessagePartKind.LinkedResource: hasResources = true; break;
						case ImapMessagePartKind.Attachment: hasAttachment = true; break;
					}
				}
			}
		}

		private static MailAddressCollection GetAddressCollection(object value)
		{
			MailAddressCollection addresses = new MailAddressCollection();
		
			if (!(value is ObjectList))
				return addresses;

			ObjectList list = (ObjectList)value;

			for (int i = 0; i < list.Count; i++)
			{
				if (!(list.GetItem(i) is ObjectList))
					continue;

				ObjectList addressFields = (ObjectList)list.GetItem(i);
				if (addressFields.Count < 4)
					continue;

				string displayName = addressFields.GetString(0, true);
				string mailbox = addressFields.GetString(2);
				string host = addressFields.GetString(3);

				// The display name is run through a MIME header so encoded words get decoded.
				if (displayName != null)
					displayName = new MimeHeader("Subject", displayName).Value.ToString();

				MailAddress address;
				// With no host the mailbox is used as a display-only address, and with no mailbox
				// the display name is; these are group markers or incomplete entries.
				if (mailbox != null && mailbox.Length > 0)
				{
					if (host != null && host.Length > 0)
						address = new MailAddress(String.Concat(mailbox, "@", host), displayName);
					else
						address = new MailAddress(null, mailbox);
				}
				else
					address = new MailAddress(null, displayName);

				addresses.Add(address);
			}

			return addresses;
		}

		/// <summary>
		/// Gets the message sequence number.
		/// </summary>
		public int SequenceNumber
		{
			get
			{
				return sequenceNumber;
			}
		}



		/// <summary>
		/// Gets the message unique identifier.
		/// </summary>
		public string UniqueId
		{
			get
			{
				return uniqueId;
			}
		}

		/// <summary>
		/// Gets message flags.
		/// </summary>
		public ImapMessageFlags Flags
		{
			get
			{
				return flags;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the message has an \Answered flag set.
		/// </summary>
		public bool IsAnswered
		{
			get
			{
				return (flags & ImapMessageFlags.Answered) != 0;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the message has a \Deleted flag set.
		/// </summary>
		public bool IsDeleted
		{
			get
			{
				return (flags & ImapMessageFlags.Deleted) != 0;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the message has a \Draft flag set.
		/// </summary>
		public bool IsDraft
		{
			get
			{
				return (flags & ImapMessageFlags.Draft) != 0;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the message has a \Flagged flag set.
		/// </summary>
		public bool IsFlagged
		{
			get
			{
				return (flags & ImapMessageFlags.Flagged) != 0;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the message has a \Recent flag set.
		/// </summary>
		public bool IsRecent
		{
			get
			{
				return (flags & ImapMessageFlags.Recent) != 0;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the message has a \Seen flag set.
		/// </summary>
		public bool IsSeen
		{
			get
			{
				return (flags & ImapMessageFlags.Seen) != 0;
			}
		}

		/// <summary>
		/// Returns keywords assigned to message.
		/// </summary>
		/// <returns>Array of keywords.</returns>
		public string[] GetKeywords()
		{
			if (keywords == null)
				return new string[0];

			return (string[])keywords.Clone();
		}

		/// <summary>
		/// Gets the length of the message.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property returns size of the whole message including the attachments.
		/// </para>
		/// </remarks>
		public long Length
		{
			get
			{
				return size;
			}
		}

		/// <summary>
		/// Gets the message origination date.
		/// </summary>
		public MailDateTime Date
		{
			get
			{
				return headers.Date;
			}
		}

		/// <summary>
		/// Gets the date and time the message was received by the remote host.
		/// </summary>
		public MailDateTime ReceivedDate
		{
			get
			{
				return receivedDate;
			}
		}

		/// <summary>
		/// Gets the author of the message.
		/// </summary>
		public MailAddressCollection From
		{
			get
			{
				return headers.From;
			}
		}

		/// <summary>
		/// Gets an identity of sender of this message.
		/// </summary>
		/// <remarks>
		/// <para>
		/// If the Sender header field is specified, this property returns this value.
		/// Otherwise a value of first item in From header field.
		/// </para>
		/// </remarks>
		public MailAddress Sender
		{
			get
			{
				// Falls back to the first From address when no Sender header is present.
				MailAddress sender = headers.Sender;

				if (sender != null)
					return sender;

				if (headers.From.Count > 0)
					return headers.From[0];

				return null;
			}
		}

		/// <summary>
		/// Gets the reply addresses of the message.
		/// </summary>
		public MailAddressCollection ReplyTo
		{
			get
			{
				return headers.ReplyTo;
			}
		}

		/// <summary>
		/// Gets the primary recipients of the message
		/// </summary>
		public MailAddressCollection To
		{
			get
			{
				return headers.To;
			}
		}

		/// <summary>
		/// Gets the secondary (carbon-copy) recipients.
		/// </summary>
		public MailAddressCollection CC
		{
			get
			{
				return headers.CC;
			}
		}

		/// <summary>
		/// Gets the blind carbon-copy recipients.
		/// </summary>
		public MailAddressCollection Bcc
		{
			get
			{
				return headers.Bcc;
			}
		}

		/// <summary>
		/// Gets the unique message identifier as defined by RFC 822.
		/// </summary>
		public MessageId MessageId
		{
			get
			{
				return headers.MessageId;
			}
		}

		/// <summary>
		/// Gets unique identifiers of replied message(s).
		/// </summary>
		public MessageIdCollection InReplyTo
		{
			get
			{
				return headers.InReplyTo;
			}
		}

		/// <summary>
		/// Gets the subject of the message.
		/// </summary>
		public string Subject
		{
			get
			{
				return headers.Subject;
			}
		}

		/// <summary>
		/// The collection of other message headers (including the headers mentioned above).
		/// </summary>
		public MimeHeaderCollection Headers
		{
			get
			{
				return this.headers.Headers;
			}
		}



		/// <summary>
		/// Gets a value whether body contains HTML.
		/// </summary>
		public bool HasBodyHtml
		{
			get
			{
				return (bodyHtml != null);
			}
		}

		/// <summary>
		/// Gets a value whether body contains text.
		/// </summary>
		public bool HasBodyText
		{
			get
			{
				return (bodyText != null);
			}
		}

		/// <summary>
		/// Gets the HTML body of the message.
		/// </summary>
		public string BodyHtml
		{
			get
			{
				if (bodyHtml == null)
					return "";

				return bodyHtml;
			}
		}

		/// <summary>
		/// Gets the plain text body of the message.
		/// </summary>
		public string BodyText
		{
			get
			{
				if (bodyText == null)
					return "";

				return bodyText;
			}
		}

		/// <summary>
		/// Gets a value whether the message contains an attachment.
		/// </summary>
		public bool HasAttachment
		{
			get
			{
				return hasAttachment;
			}
		}

		/// <summary>
		/// Gets a value whether the message contains a linked resource to be displayed in HTML body.
		/// </summary>
		public bool HasResources
		{
			get
			{
				return hasResources;
			}
		}

		/// <summary>
		/// Retrieves all parts of the message including information like attachments and linked resources.
		/// </summary>
		public ImapMessagePart[] GetParts()
		{
			ImapMessagePart[] retVal = new ImapMessagePart[parts.Count];

			for (int i = 0; i < parts.Count; i++)
				retVal[i] = (ImapMessagePart)parts[i];

			return retVal;
		}

		/// <summary>
		/// Gets a value whether the message contains a signed or encrypted part.
		/// </summary>
		public bool IsSignedOrEncrypted
		{
			get
			{
				return isSignedOrEncrypted;
			}
		}
	}
}
