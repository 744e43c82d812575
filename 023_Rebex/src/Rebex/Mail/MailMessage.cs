using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace Rebex.Mail
{
	/// <summary>The file formats of a mail message.</summary>
	public enum MailFormat
	{
		/// <summary>Internet message (RFC 5322, MIME): .eml.</summary>
		Mime = 0
	}

	/// <summary>The importance of a message.</summary>
	public enum MailPriority
	{
		Normal = 0,
		Low,
		High
	}

	/// <summary>A file attached to a message.</summary>
	public class Attachment
	{
		private byte[] data;
		private string fileName;
		private ContentType contentType;
		private MessageId contentId;
		private string contentDescription;
		private string contentLocation;
		private bool inline;

		public Attachment(string path) : this(path, null, null)
		{
		}

		public Attachment(string path, string fileName, string mediaType)
		{
			data = File.ReadAllBytes(path);
			Init(fileName ?? Path.GetFileName(path), mediaType);
		}

		public Attachment(Stream input, string fileName) : this(input, fileName, null)
		{
		}

		public Attachment(Stream input, string fileName, string mediaType)
		{
			MemoryStream ms = new MemoryStream();
			input.CopyTo(ms);
			data = ms.ToArray();
			Init(fileName, mediaType);
		}

		/// <summary>A message attached as message/rfc822.</summary>
		public Attachment(MailMessage message)
		{
			MemoryStream ms = new MemoryStream();
			message.Save(ms, MailFormat.Mime);
			data = ms.ToArray();
			Init((string.IsNullOrEmpty(message.Subject) ? "message" : message.Subject) + ".eml", "message/rfc822");
		}

		internal Attachment(MimeEntity entity)
		{
			using (Stream s = entity.GetContentStream())
			{
				MemoryStream ms = new MemoryStream();
				s.CopyTo(ms);
				data = ms.ToArray();
			}
			fileName = entity.Name;
			contentType = entity.ContentType;
			contentId = entity.ContentId;
			contentDescription = entity.ContentDescription;
			contentLocation = entity.Headers.GetRaw("Content-Location");
			inline = entity.ContentDisposition != null && entity.ContentDisposition.Inline;
		}

		private void Init(string fileName, string mediaType)
		{
			this.fileName = fileName;
			contentType = new ContentType(mediaType ?? "application/octet-stream");
		}

		public string FileName
		{
			get { return fileName; }
			set { fileName = value; }
		}

		public ContentType ContentType
		{
			get { return contentType; }
			set { contentType = value; }
		}

		public string MediaType
		{
			get { return contentType.MediaType; }
		}

		public MessageId ContentId
		{
			get { return contentId; }
			set { contentId = value; }
		}

		public string ContentDescription
		{
			get { return contentDescription; }
			set { contentDescription = value; }
		}

		public string ContentLocation
		{
			get { return contentLocation; }
			set { contentLocation = value; }
		}

		public long Length
		{
			get { return data.Length; }
		}

		public Stream GetContentStream()
		{
			return new MemoryStream(data, false);
		}

		public void Save(string path)
		{
			File.WriteAllBytes(path, data);
		}

		internal MimeEntity ToEntity()
		{
			MimeEntity e = new MimeEntity();
			e.SetContent(new MemoryStream(data, false));
			e.ContentType = contentType;
			e.ContentDisposition = new ContentDisposition(inline);
			if (!string.IsNullOrEmpty(fileName))
				e.Name = fileName;
			if (contentId != null)
				e.ContentId = contentId;
			if (contentDescription != null)
				e.ContentDescription = contentDescription;
			if (contentLocation != null)
				e.Headers.Add("Content-Location", new Unparsed(contentLocation));
			return e;
		}
	}

	/// <summary>The attachments of a message.</summary>
	public class AttachmentCollection : IEnumerable<Attachment>
	{
		private readonly List<Attachment> list = new List<Attachment>();

		public int Count
		{
			get { return list.Count; }
		}

		public Attachment this[int index]
		{
			get { return list[index]; }
		}

		public void Add(Attachment attachment)
		{
			if (attachment == null)
				throw new ArgumentNullException("attachment");
			list.Add(attachment);
		}

		public bool Remove(Attachment attachment)
		{
			return list.Remove(attachment);
		}

		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
		}

		public void Clear()
		{
			list.Clear();
		}

		public IEnumerator<Attachment> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	/// <summary>
	/// A mail message as its reader sees it: headers, a text and an HTML body and attachments. It is read from
	/// MIME (.eml) or an Outlook .msg file, and written as MIME.
	/// </summary>
	public class MailMessage
	{
		private static readonly byte[] CompoundFileSignature = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

		// the message headers, held by a message with no content of its own
		private MimeMessage headers = new MimeMessage();
		private string bodyText;
		private string bodyHtml;
		private readonly AttachmentCollection attachments = new AttachmentCollection();

		public MailMessage()
		{
		}

		/// <summary>The message that a MIME message holds (053's POP3 client reads it so).</summary>
		internal MailMessage(MimeMessage message)
		{
			LoadMime(message);
		}

		public MimeHeaderCollection Headers
		{
			get { return headers.Headers; }
		}

		public MailAddressCollection From
		{
			get { return headers.From; }
			set { headers.From = value; }
		}

		public MailAddressCollection To
		{
			get { return headers.To; }
			set { headers.To = value; }
		}

		public MailAddressCollection CC
		{
			get { return headers.CC; }
			set { headers.CC = value; }
		}

		public MailAddressCollection Bcc
		{
			get { return headers.Bcc; }
			set { headers.Bcc = value; }
		}

		public MailAddressCollection ReplyTo
		{
			get { return headers.ReplyTo; }
			set { headers.ReplyTo = value; }
		}

		public MailAddress Sender
		{
			get { return headers.Sender; }
			set { headers.Sender = value; }
		}

		public string Subject
		{
			get { return headers.Subject; }
			set { headers.Subject = value; }
		}

		public MailDateTime Date
		{
			get { return headers.Date; }
			set { headers.Date = value; }
		}

		public MessageId MessageId
		{
			get { return headers.MessageId; }
			set { headers.MessageId = value; }
		}

		public MailPriority Priority
		{
			get { MimePriority p = headers.Priority; return p == MimePriority.High ? MailPriority.High : p == MimePriority.Low ? MailPriority.Low : MailPriority.Normal; }
			set { headers.Priority = value == MailPriority.High ? MimePriority.High : value == MailPriority.Low ? MimePriority.Low : MimePriority.Normal; }
		}

		public string BodyText
		{
			get { return bodyText ?? ""; }
			set { bodyText = value; }
		}

		public string BodyHtml
		{
			get { return bodyHtml ?? ""; }
			set { bodyHtml = value; }
		}

		public bool HasBodyText
		{
			get { return !string.IsNullOrEmpty(bodyText); }
		}

		public bool HasBodyHtml
		{
			get { return !string.IsNullOrEmpty(bodyHtml); }
		}

		public AttachmentCollection Attachments
		{
			get { return attachments; }
		}

		public void Load(string path)
		{
			using (FileStream fs = File.OpenRead(path))
				Load(fs);
		}

		/// <summary>Reads a message, MIME or Outlook .msg, told apart by the compound file signature.</summary>
		public void Load(Stream input)
		{
			MemoryStream ms = new MemoryStream();
			input.CopyTo(ms);
			byte[] data = ms.ToArray();
			bool msg = data.Length >= 8;
			for (int i = 0; msg && i < 8; i++)
				msg = data[i] == CompoundFileSignature[i];
			if (msg)
			{
				MsgInternal.MessageEntry entry;
				try
				{
					entry = MsgInternal.MessageEntry.Load(new MemoryStream(data, false));
				}
				catch (Exception e) when (!(e is MailException))
				{
					throw new MailException("Unable to read the Outlook message: " + e.Message, e);
				}
				LoadMime(entry.ToMimeMessage());
			}
			else
			{
				MimeMessage mime = new MimeMessage();
				mime.Load(new MemoryStream(data, false));
				LoadMime(mime);
			}
		}

		public void Save(string path)
		{
			Save(path, MailFormat.Mime);
		}

		public void Save(string path, MailFormat format)
		{
			using (FileStream fs = File.Create(path))
				Save(fs, format);
		}

		public void Save(Stream output)
		{
			Save(output, MailFormat.Mime);
		}

		public void Save(Stream output, MailFormat format)
		{
			if (format != MailFormat.Mime)
				throw new ArgumentOutOfRangeException("format");
			ToMimeMessage().Save(output);
		}

		/// <summary>
		/// The message as MIME: the bodies as text/plain and text/html (multipart/alternative when both), inside
		/// multipart/mixed with the attachments.
		/// </summary>
		public MimeMessage ToMimeMessage()
		{
			MimeMessage m = new MimeMessage();
			foreach (MimeHeader h in headers.Headers)
				if (!h.Name.StartsWith("Content-", StringComparison.OrdinalIgnoreCase) && !string.Equals(h.Name, "MIME-Version", StringComparison.OrdinalIgnoreCase))
					m.Headers.Add(h);
			if (m.Date == null)
				m.Date = new MailDateTime(DateTime.Now);
			if (m.MessageId == null)
				m.MessageId = new MessageId();

			MimeEntity text = HasBodyText || !HasBodyHtml ? TextEntity(BodyText, "text/plain") : null;
			MimeEntity html = HasBodyHtml ? TextEntity(BodyHtml, "text/html") : null;
			MimeEntity body;
			if (text != null && html != null)
			{
				body = new MimeEntity();
				body.ContentType = new ContentType("multipart/alternative");
				body.Parts.Add(text);
				body.Parts.Add(html);
			}
			else
			{
				body = text ?? html;
			}

			MimeEntity top = body;
			if (attachments.Count > 0)
			{
				top = new MimeEntity();
				top.ContentType = new ContentType("multipart/mixed");
				top.Parts.Add(body);
				foreach (Attachment a in attachments)
					top.Parts.Add(a.ToEntity());
			}
			foreach (MimeHeader h in top.Headers)
				m.Headers.Add(h);
			if (top.IsMultipart)
				m.Parts.AddRange(top.Parts);
			else
				m.SetContent(top.GetContentStream());
			return m;
		}

		private static MimeEntity TextEntity(string text, string mediaType)
		{
			MimeEntity e = new MimeEntity();
			e.ContentType = new ContentType(mediaType);
			e.SetContent(text);
			return e;
		}

		internal void LoadMime(MimeMessage mime)
		{
			headers = new MimeMessage();
			foreach (MimeHeader h in mime.Headers)
				if (!h.Name.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
					headers.Headers.Add(h);
			bodyText = null;
			bodyHtml = null;
			attachments.Clear();
			Walk(mime);
		}

		/// <summary>
		/// The first text/plain and text/html leaves that are not attachments are the bodies; every other leaf
		/// (and every enclosed message) is an attachment.
		/// </summary>
		private void Walk(MimeEntity entity)
		{
			if (entity.IsMultipart)
			{
				foreach (MimeEntity part in entity.Parts)
					Walk(part);
				return;
			}
			ContentDisposition cd = entity.ContentDisposition;
			bool attached = (cd != null && !cd.Inline) || !string.IsNullOrEmpty(entity.Name);
			string mt = entity.ContentType.MediaType;
			if (!attached && mt == "text/plain" && bodyText == null)
				bodyText = entity.ContentString;
			else if (!attached && mt == "text/html" && bodyHtml == null)
				bodyHtml = entity.ContentString;
			else
				attachments.Add(new Attachment(entity));
		}
	}
}
