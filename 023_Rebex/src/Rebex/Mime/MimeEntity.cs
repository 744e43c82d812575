using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rebex.Mime.Headers;

namespace Rebex.Mime
{
	/// <summary>How a message is read and written.</summary>
	[Flags]
	public enum MimeOptions
	{
		None = 0,
		/// <summary>Header values keep whatever bytes they hold (8-bit text is read as UTF-8 or Latin-1).</summary>
		AllowAnyTextCharacters = 0x1,
		/// <summary>Binary parts are written in the binary transfer encoding where the writer allows it.</summary>
		AutoBinary = 0x2,
		/// <summary>A header that cannot be read is kept as unparsed text instead of failing the message.</summary>
		IgnoreUnparsableHeaders = 0x4,
		IgnoreUnparsableSignatures = 0x8,
		/// <summary>Only the headers are read; the body is skipped.</summary>
		OnlyParseHeaders = 0x10,
		DoNotPreloadAttachments = 0x20,
		/// <summary>Headers are written as they were read, not from their parsed values.</summary>
		RawHeaders = 0x40,
		UnknownHeadersToRaw = 0x80,
		/// <summary>A message without To and Cc gets "To: undisclosed-recipients:;" when written.</summary>
		UndisclosedRecipients = 0x100,
		/// <summary>Header lines are not folded when written.</summary>
		UnlimitedHeaderLength = 0x200,
		Default = None
	}

	/// <summary>What an entity holds.</summary>
	public enum MimeEntityKind
	{
		/// <summary>A leaf with content of its own.</summary>
		Body,
		/// <summary>A multipart entity with parts.</summary>
		Multipart,
		/// <summary>A message/rfc822 entity holding a message.</summary>
		Message,
		/// <summary>An S/MIME enveloped (encrypted) entity.</summary>
		Enveloped,
		/// <summary>An S/MIME signed entity.</summary>
		Signed,
		Simple = Body
	}

	/// <summary>The importance of a message (X-Priority).</summary>
	public enum MimePriority
	{
		Normal = 0,
		Low,
		High,
		NonUrgent,
		Urgent
	}

	/// <summary>The parts of a multipart entity.</summary>
	public class MimeEntityCollection : List<MimeEntity>
	{
	}

	/// <summary>
	/// A MIME entity (RFC 2045): headers and either content, parts (multipart/*) or an enclosed message
	/// (message/rfc822).
	/// </summary>
	public class MimeEntity
	{
		private readonly MimeHeaderCollection headers = new MimeHeaderCollection();
		private readonly MimeEntityCollection parts = new MimeEntityCollection();
		private byte[] content = new byte[0];
		private MimeMessage contentMessage;
		private MimeOptions options;

		public MimeHeaderCollection Headers
		{
			get { return headers; }
		}

		public MimeOptions Options
		{
			get { return options; }
			set { options = value; }
		}

		public ContentType ContentType
		{
			get
			{
				ContentType ct = GetValue("Content-Type") as ContentType;
				return ct ?? new ContentType(parentDigest ? "message/rfc822" : "text/plain");
			}
			set { headers.Set("Content-Type", value); }
		}

		/// <summary>Set on the parts of a multipart/digest, whose default type is message/rfc822.</summary>
		private bool parentDigest;

		public ContentDisposition ContentDisposition
		{
			get { return GetValue("Content-Disposition") as ContentDisposition; }
			set { headers.Set("Content-Disposition", value); }
		}

		public TransferEncoding TransferEncoding
		{
			get { ContentTransferEncoding v = GetValue("Content-Transfer-Encoding") as ContentTransferEncoding; return v == null ? TransferEncoding.Default : v.Encoding; }
			set { headers.Set("Content-Transfer-Encoding", value == TransferEncoding.Default ? null : new ContentTransferEncoding(value)); }
		}

		public string Charset
		{
			get { return headers.Contains("Content-Type") ? ContentType.CharSet : null; }
			set { ContentType ct = ContentType; ct.CharSet = value; ContentType = ct; }
		}

		public string MediaType
		{
			get { return ContentType.MediaType; }
		}

		/// <summary>The file name: Content-Disposition's filename, else Content-Type's name.</summary>
		public string Name
		{
			get
			{
				ContentDisposition cd = ContentDisposition;
				string name = cd == null ? null : cd.FileName;
				if (string.IsNullOrEmpty(name) && headers.Contains("Content-Type"))
					name = ContentType.Name;
				return name;
			}
			set
			{
				ContentDisposition cd = ContentDisposition ?? new ContentDisposition(false);
				cd.FileName = value;
				ContentDisposition = cd;
				ContentType ct = ContentType;
				ct.Name = value;
				ContentType = ct;
			}
		}

		public MessageId ContentId
		{
			get { return GetValue("Content-ID") as MessageId; }
			set { headers.Set("Content-ID", value); }
		}

		public string ContentDescription
		{
			get { object v = GetValue("Content-Description"); return v == null ? null : v.ToString(); }
			set { headers.Set("Content-Description", value == null ? null : new Unparsed(value)); }
		}

		public bool IsMultipart
		{
			get { return ContentType.MediaType.StartsWith("multipart/", StringComparison.Ordinal); }
		}

		public MimeEntityKind Kind
		{
			get
			{
				string mt = ContentType.MediaType;
				if (mt.StartsWith("multipart/", StringComparison.Ordinal))
					return mt == "multipart/signed" ? MimeEntityKind.Signed : MimeEntityKind.Multipart;
				if (mt == "message/rfc822")
					return MimeEntityKind.Message;
				if (mt == "application/pkcs7-mime" || mt == "application/x-pkcs7-mime")
					return string.Equals(ContentType.Parameters["smime-type"], "signed-data", StringComparison.OrdinalIgnoreCase) ? MimeEntityKind.Signed : MimeEntityKind.Enveloped;
				return MimeEntityKind.Body;
			}
		}

		public MimeEntityCollection Parts
		{
			get { return parts; }
		}

		/// <summary>The message of a message/rfc822 entity, or null.</summary>
		public MimeMessage ContentMessage
		{
			get { return contentMessage; }
		}

		/// <summary>The content decoded to text by its charset (US-ASCII text is read as UTF-8, a superset).</summary>
		public string ContentString
		{
			get { return MimeCoding.GetEncoding(Charset, Encoding.UTF8).GetString(content); }
			set { SetContent(value); }
		}

		protected object GetValue(string name)
		{
			MimeHeader h = headers[name];
			return h == null ? null : h.Value;
		}

		public Stream GetContentStream()
		{
			if (contentMessage != null)
				return contentMessage.ToStream();
			return new MemoryStream(content, false);
		}

		/// <summary>Text content: stored in its charset (UTF-8 unless one is set), the type text/plain unless one is set.</summary>
		public void SetContent(string text)
		{
			if (text == null)
				throw new ArgumentNullException("text");
			if (!headers.Contains("Content-Type") || IsMultipart)
				ContentType = new ContentType("text/plain");
			Encoding enc = MimeCoding.GetEncoding(Charset, null);
			if (enc == null)
			{
				enc = Encoding.UTF8;
				Charset = MimeCoding.IsAscii(text) ? "us-ascii" : "utf-8";
			}
			content = enc.GetBytes(MimeCoding.ToCrlf(text));
			parts.Clear();
			contentMessage = null;
		}

		public void SetContent(Stream input)
		{
			MemoryStream ms = new MemoryStream();
			input.CopyTo(ms);
			content = ms.ToArray();
			parts.Clear();
			contentMessage = null;
		}

		public void SetContent(MimeMessage message)
		{
			ContentType = new ContentType("message/rfc822");
			contentMessage = message;
			parts.Clear();
		}

		public void SetContentFromFile(string path, string mediaType)
		{
			using (FileStream fs = File.OpenRead(path))
				SetContent(fs);
			ContentType = new ContentType(mediaType ?? "application/octet-stream");
			Name = Path.GetFileName(path);
		}

		public void Load(string path)
		{
			using (FileStream fs = File.OpenRead(path))
				Load(fs);
		}

		public void Load(Stream input)
		{
			MemoryStream ms = new MemoryStream();
			input.CopyTo(ms);
			byte[] data = ms.ToArray();
			headers.Clear();
			parts.Clear();
			content = new byte[0];
			contentMessage = null;
			Parse(data, 0, data.Length);
		}

		public void Save(string path)
		{
			using (FileStream fs = File.Create(path))
				Save(fs);
		}

		public void Save(Stream output)
		{
			Write(output, this is MimeMessage);
		}

		/// <summary>A copy of the entity: written and read back.</summary>
		public MimeEntity Clone()
		{
			MimeEntity copy = this is MimeMessage ? new MimeMessage() : new MimeEntity();
			copy.options = options;
			copy.Load(ToStream());
			if (!(this is MimeMessage))
				copy.headers.RemoveAll("MIME-Version");
			return copy;
		}

		public Stream ToStream()
		{
			MemoryStream ms = new MemoryStream();
			Save(ms);
			ms.Position = 0;
			return ms;
		}

		public override string ToString()
		{
			MemoryStream ms = new MemoryStream();
			Save(ms);
			return MimeCoding.DecodeHeaderBytes(ms.GetBuffer(), 0, (int)ms.Length);
		}

		// reading

		private static int LineEnd(byte[] data, int pos, int end, out int next)
		{
			int i = Array.IndexOf(data, (byte)'\n', pos, end - pos);
			if (i < 0)
			{
				next = end;
				return end;
			}
			next = i + 1;
			return i > pos && data[i - 1] == '\r' ? i - 1 : i;
		}

		internal void Parse(byte[] data, int start, int end)
		{
			int pos = start;
			string name = null;
			StringBuilder value = new StringBuilder();
			while (pos < end)
			{
				int next;
				int lineEnd = LineEnd(data, pos, end, out next);
				if (lineEnd == pos)
				{
					pos = next;
					break;
				}
				string line = MimeCoding.DecodeHeaderBytes(data, pos, lineEnd - pos);
				pos = next;
				if ((line[0] == ' ' || line[0] == '\t') && name != null)
				{
					value.Append(line);
					continue;
				}
				AddParsedHeader(name, value.ToString());
				int colon = line.IndexOf(':');
				if (colon <= 0 && (line.StartsWith("From ") || (options & MimeOptions.IgnoreUnparsableHeaders) != 0 || colon < 0))
				{
					// an mbox "From " line, or a line that is no header: skipped
					name = null;
					continue;
				}
				name = line.Substring(0, colon).Trim();
				value.Length = 0;
				value.Append(line, colon + 1, line.Length - colon - 1);
			}
			AddParsedHeader(name, value.ToString());
			if ((options & MimeOptions.OnlyParseHeaders) != 0)
				return;

			ContentType ct = ContentType;
			if (ct.MediaType.StartsWith("multipart/", StringComparison.Ordinal) && !string.IsNullOrEmpty(ct.Boundary))
			{
				ParseParts(data, pos, end, ct.Boundary, ct.MediaType == "multipart/digest");
			}
			else if (ct.MediaType == "message/rfc822" && TransferEncoding != TransferEncoding.Base64 && TransferEncoding != TransferEncoding.QuotedPrintable)
			{
				contentMessage = new MimeMessage();
				contentMessage.options = options;
				contentMessage.Parse(data, pos, end);
			}
			else
			{
				byte[] body = new byte[end - pos];
				Array.Copy(data, pos, body, 0, body.Length);
				switch (TransferEncoding)
				{
					case TransferEncoding.Base64: content = MimeCoding.DecodeBase64(body); break;
					case TransferEncoding.QuotedPrintable: content = MimeCoding.DecodeQuotedPrintable(body); break;
					default: content = body; break;
				}
			}
		}

		private void AddParsedHeader(string name, string raw)
		{
			if (name == null || !MimeHeaderHelper.ValidateHeaderName(name, false) || name.Length == 0)
				return;
			string unfolded = raw.Replace("\r", "").Replace("\n", "");
			if (unfolded.StartsWith(" "))
				unfolded = unfolded.Substring(1);
			MimeHeader header;
			try
			{
				header = new MimeHeader(name, unfolded);
			}
			catch (MimeException)
			{
				header = new MimeHeader(name, new Unparsed(unfolded));
			}
			headers.Add(header);
		}

		private void ParseParts(byte[] data, int pos, int end, string boundary, bool digest)
		{
			byte[] delimiter = Encoding.ASCII.GetBytes("--" + boundary);
			int partStart = -1;
			while (pos < end)
			{
				int next;
				int lineEnd = LineEnd(data, pos, end, out next);
				if (IsDelimiter(data, pos, lineEnd, delimiter))
				{
					bool last = lineEnd - pos >= delimiter.Length + 2 && data[pos + delimiter.Length] == '-' && data[pos + delimiter.Length + 1] == '-';
					if (partStart >= 0)
					{
						// the line break before a delimiter belongs to the delimiter
						int partEnd = pos;
						if (partEnd > partStart && data[partEnd - 1] == '\n') partEnd--;
						if (partEnd > partStart && data[partEnd - 1] == '\r') partEnd--;
						AddPart(data, partStart, Math.Max(partStart, partEnd), digest);
					}
					partStart = next;
					if (last)
						return;
				}
				pos = next;
			}
			// a missing closing delimiter: the last part runs to the end
			if (partStart >= 0 && partStart < end)
				AddPart(data, partStart, end, digest);
		}

		private static bool IsDelimiter(byte[] data, int pos, int lineEnd, byte[] delimiter)
		{
			if (lineEnd - pos < delimiter.Length)
				return false;
			for (int i = 0; i < delimiter.Length; i++)
				if (data[pos + i] != delimiter[i])
					return false;
			for (int i = pos + delimiter.Length; i < lineEnd; i++)
				if (data[i] != '-' && data[i] != ' ' && data[i] != '\t')
					return false;
			return true;
		}

		private void AddPart(byte[] data, int start, int end, bool digest)
		{
			MimeEntity part = new MimeEntity();
			part.options = options;
			part.parentDigest = digest;
			part.Parse(data, start, end);
			parts.Add(part);
		}

		// writing

		internal void Write(Stream output, bool topLevel)
		{
			StringBuilder sb = new StringBuilder();
			MimeMessage message = this as MimeMessage;
			if (topLevel && !headers.Contains("MIME-Version"))
				sb.Append("MIME-Version: 1.0\r\n");
			if (message != null && (options & MimeOptions.UndisclosedRecipients) != 0 && message.To.Count == 0 && message.CC.Count == 0)
				sb.Append("To: undisclosed-recipients:;\r\n");

			string mediaType = ContentType.MediaType;
			byte[] body = null;
			if (mediaType.StartsWith("multipart/", StringComparison.Ordinal))
			{
				ContentType ct = ContentType;
				if (string.IsNullOrEmpty(ct.Boundary))
				{
					ct.Boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
					ContentType = ct;
				}
			}
			else if (contentMessage == null)
			{
				TransferEncoding te = TransferEncoding;
				bool text = mediaType.StartsWith("text/", StringComparison.Ordinal);
				if (te == TransferEncoding.Default || te == TransferEncoding.SevenBit && !IsSevenBit(content))
				{
					te = IsSevenBit(content) ? TransferEncoding.SevenBit : text ? TransferEncoding.QuotedPrintable : TransferEncoding.Base64;
					TransferEncoding = te;
				}
				switch (te)
				{
					case TransferEncoding.Base64: body = MimeCoding.EncodeBase64(content); break;
					case TransferEncoding.QuotedPrintable: body = MimeCoding.EncodeQuotedPrintable(content); break;
					default: body = content; break;
				}
			}

			foreach (MimeHeader h in headers)
			{
				if (h.Value is MailAddressCollection && ((MailAddressCollection)h.Value).Count == 0)
					continue;
				if ((options & MimeOptions.RawHeaders) != 0 && h.Raw != null && MimeCoding.IsAscii(h.Raw))
					sb.Append(h.Name).Append(": ").Append(h.Raw);
				else if ((options & MimeOptions.UnlimitedHeaderLength) != 0)
					sb.Append(h.Name).Append(": ").Append(h.EncodeValue());
				else
					sb.Append(h.Encode());
				sb.Append("\r\n");
			}
			sb.Append("\r\n");
			WriteText(output, sb.ToString());

			if (body != null)
			{
				output.Write(body, 0, body.Length);
			}
			else if (contentMessage != null)
			{
				contentMessage.Write(output, false);
			}
			else
			{
				string boundary = ContentType.Boundary;
				foreach (MimeEntity part in parts)
				{
					WriteText(output, "--" + boundary + "\r\n");
					part.Write(output, false);
					WriteText(output, "\r\n");
				}
				WriteText(output, "--" + boundary + "--\r\n");
			}
		}

		private static bool IsSevenBit(byte[] data)
		{
			int lineLength = 0;
			for (int i = 0; i < data.Length; i++)
			{
				byte b = data[i];
				if (b == 0 || b >= 128 || (b == '\r' && (i + 1 >= data.Length || data[i + 1] != '\n')) || (b == '\n' && (i == 0 || data[i - 1] != '\r')))
					return false;
				lineLength = b == '\n' ? 0 : lineLength + 1;
				if (lineLength > 998)
					return false;
			}
			return true;
		}

		private static void WriteText(Stream output, string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			output.Write(bytes, 0, bytes.Length);
		}
	}

	/// <summary>
	/// A MIME message (RFC 5322 with RFC 2045): an entity with the message headers.
	/// </summary>
	public class MimeMessage : MimeEntity
	{
		public MailAddressCollection From
		{
			get { return GetAddresses("From"); }
			set { Headers.Set("From", value); }
		}

		public MailAddressCollection To
		{
			get { return GetAddresses("To"); }
			set { Headers.Set("To", value); }
		}

		public MailAddressCollection CC
		{
			get { return GetAddresses("Cc"); }
			set { Headers.Set("Cc", value); }
		}

		public MailAddressCollection Bcc
		{
			get { return GetAddresses("Bcc"); }
			set { Headers.Set("Bcc", value); }
		}

		public MailAddressCollection ReplyTo
		{
			get { return GetAddresses("Reply-To"); }
			set { Headers.Set("Reply-To", value); }
		}

		public MailAddress Sender
		{
			get { return GetValue("Sender") as MailAddress; }
			set { Headers.Set("Sender", value); }
		}

		public string Subject
		{
			get { object v = GetValue("Subject"); return v == null ? null : v.ToString(); }
			set { Headers.Set("Subject", value == null ? null : new Unparsed(value)); }
		}

		public MailDateTime Date
		{
			get { return GetValue("Date") as MailDateTime; }
			set { Headers.Set("Date", value); }
		}

		public MessageId MessageId
		{
			get { return GetValue("Message-ID") as MessageId; }
			set { Headers.Set("Message-ID", value); }
		}

		public MessageIdCollection InReplyTo
		{
			get
			{
				MessageIdCollection list = GetValue("In-Reply-To") as MessageIdCollection;
				if (list == null)
				{
					list = new MessageIdCollection();
					Headers.Set("In-Reply-To", list);
				}
				return list;
			}
		}

		/// <summary>X-Priority: 1-2 high, 3 normal, 4-5 low.</summary>
		public MimePriority Priority
		{
			get
			{
				object v = GetValue("X-Priority");
				string s = v == null ? "" : v.ToString().Trim();
				if (s.StartsWith("1") || s.StartsWith("2")) return MimePriority.High;
				if (s.StartsWith("4") || s.StartsWith("5")) return MimePriority.Low;
				return MimePriority.Normal;
			}
			set
			{
				string v = value == MimePriority.High || value == MimePriority.Urgent ? "1 (Highest)" : value == MimePriority.Low || value == MimePriority.NonUrgent ? "5 (Lowest)" : null;
				Headers.Set("X-Priority", v == null ? null : new Unparsed(v));
			}
		}

		private MailAddressCollection GetAddresses(string name)
		{
			MailAddressCollection list = GetValue(name) as MailAddressCollection;
			if (list == null)
			{
				list = new MailAddressCollection();
				Headers.Set(name, list);
			}
			return list;
		}
	}
}
