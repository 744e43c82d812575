using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using OpenMcdf;
using Rebex.OutlookMessages;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace Rebex.OutlookMessages
{
	/// <summary>The MAPI property identifiers (MS-OXPROPS) that an Outlook message's entries are read by.</summary>
	internal enum MsgPropertyTag
	{
		PidTagImportance = 0x0017,
		PidTagMessageClass = 0x001A,
		PidTagSubject = 0x0037,
		PidTagClientSubmitTime = 0x0039,
		PidTagSentRepresentingEntryId = 0x0041,
		PidTagSentRepresentingName = 0x0042,
		PidTagSentRepresentingAddressType = 0x0064,
		PidTagSentRepresentingEmailAddress = 0x0065,
		PidTagTransportMessageHeaders = 0x007D,
		PidTagRecipientType = 0x0C15,
		PidTagSenderEntryId = 0x0C19,
		PidTagSenderName = 0x0C1A,
		PidTagSenderAddressType = 0x0C1E,
		PidTagSenderEmailAddress = 0x0C1F,
		PidTagMessageDeliveryTime = 0x0E06,
		PidTagEntryId = 0x0FFF,
		PidTagBody = 0x1000,
		PidTagHtml = 0x1013,
		PidTagInternetMessageId = 0x1035,
		PidTagDisplayName = 0x3001,
		PidTagAddressType = 0x3002,
		PidTagEmailAddress = 0x3003,
		PidTagAttachDataBinary = 0x3701,
		PidTagAttachFilename = 0x3704,
		PidTagAttachMethod = 0x3705,
		PidTagAttachLongFilename = 0x3707,
		PidTagAttachMimeTag = 0x370E,
		PidTagAttachContentId = 0x3712,
		PidTagSmtpAddress = 0x39FE,
		PidTagTransmittableDisplayName = 0x3A20,
		PidTagInternetCodepage = 0x3FDE,
		PidTagSenderSmtpAddress = 0x5D01,
		PidTagSentRepresentingSmtpAddress = 0x5D02,
	}
}

namespace MsgInternal
{
	internal static class PropertyTypeHelper
	{
		internal static bool IsString(MsgPropertyDataType type)
		{
			return type == MsgPropertyDataType.String || type == MsgPropertyDataType.String8;
		}
	}

	/// <summary>One property of an entry: its tag, its type and its value (string, byte[], int, long, bool, DateTime...).</summary>
	internal class MsgProperty
	{
		internal MsgProperty(MsgPropertyTag tag, MsgPropertyDataType type, object value)
		{
			Tag = tag;
			Type = type;
			Value = value;
		}

		internal MsgPropertyTag Tag { get; }

		internal MsgPropertyDataType Type { get; }

		internal object Value { get; }
	}

	/// <summary>The properties of an entry (message, recipient or attachment), by tag.</summary>
	internal class MsgPropertyCollection
	{
		private readonly Dictionary<MsgPropertyTag, MsgProperty> items = new Dictionary<MsgPropertyTag, MsgProperty>();

		internal MsgProperty this[MsgPropertyTag tag]
		{
			get { MsgProperty p; return items.TryGetValue(tag, out p) ? p : null; }
		}

		internal void Add(MsgProperty property)
		{
			items[property.Tag] = property;
		}

		/// <summary>Sets a value (strings as Unicode strings, byte[] as binary); null removes the property unless keepNull.</summary>
		internal void SetValue<T>(MsgPropertyTag tag, T value, bool keepNull)
		{
			if (value == null && !keepNull)
			{
				items.Remove(tag);
				return;
			}
			object v = value;
			MsgPropertyDataType type = v is byte[] ? MsgPropertyDataType.Binary : v is int ? MsgPropertyDataType.Integer32 : v is bool ? MsgPropertyDataType.Boolean
				: v is long ? MsgPropertyDataType.Integer64 : v is DateTime ? MsgPropertyDataType.Time : MsgPropertyDataType.String;
			items[tag] = new MsgProperty(tag, type, v);
		}

		internal string GetString(MsgPropertyTag tag)
		{
			MsgProperty p = this[tag];
			return p != null && PropertyTypeHelper.IsString(p.Type) ? (string)p.Value : null;
		}

		internal int GetInt32(MsgPropertyTag tag, int defaultValue)
		{
			MsgProperty p = this[tag];
			return p != null && p.Value is int ? (int)p.Value : defaultValue;
		}

		/// <summary>
		/// Reads a property storage: the fixed-size values from "__properties_version1.0" (after a header of
		/// headerSize bytes, 16 bytes an entry), the others from their "__substg1.0_IIIITTTT" streams.
		/// </summary>
		internal void Read(Storage storage, int headerSize, int codepage)
		{
			byte[] table = ReadStream(storage, "__properties_version1.0");
			for (int pos = headerSize; pos + 16 <= table.Length; pos += 16)
			{
				uint tag = BitConverter.ToUInt32(table, pos);
				MsgPropertyDataType type = (MsgPropertyDataType)(tag & 0xFFFF);
				MsgPropertyTag id = (MsgPropertyTag)(tag >> 16);
				object value;
				switch (type)
				{
					case MsgPropertyDataType.Integer16: value = (int)BitConverter.ToInt16(table, pos + 8); break;
					case MsgPropertyDataType.Integer32: value = BitConverter.ToInt32(table, pos + 8); break;
					case MsgPropertyDataType.Boolean: value = table[pos + 8] != 0; break;
					case MsgPropertyDataType.Integer64: value = BitConverter.ToInt64(table, pos + 8); break;
					case MsgPropertyDataType.Floating64: value = BitConverter.ToDouble(table, pos + 8); break;
					case MsgPropertyDataType.Time: value = DateTime.FromFileTimeUtc(BitConverter.ToInt64(table, pos + 8)); break;
					case MsgPropertyDataType.String:
					case MsgPropertyDataType.String8:
					case MsgPropertyDataType.Binary:
						string name = "__substg1.0_" + ((uint)id).ToString("X4") + ((int)type).ToString("X4");
						byte[] data = ReadStream(storage, name);
						if (data == null)
							continue;
						if (type == MsgPropertyDataType.Binary)
							value = data;
						else
							value = (type == MsgPropertyDataType.String ? Encoding.Unicode : GetEncoding(codepage)).GetString(data).TrimEnd('\0');
						break;
					default:
						continue;
				}
				items[id] = new MsgProperty(id, type, value);
			}
		}

		internal static Encoding GetEncoding(int codepage)
		{
			try
			{
				Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
				return codepage > 0 ? Encoding.GetEncoding(codepage) : Encoding.GetEncoding(1252);
			}
			catch (ArgumentException)
			{
				return Encoding.Latin1;
			}
			catch (NotSupportedException)
			{
				return Encoding.Latin1;
			}
		}

		internal static byte[] ReadStream(Storage storage, string name)
		{
			CfbStream stream;
			if (!storage.TryOpenStream(name, out stream))
				return null;
			using (stream)
			{
				MemoryStream ms = new MemoryStream();
				stream.CopyTo(ms);
				return ms.ToArray();
			}
		}
	}

	/// <summary>A recipient of an Outlook message ("__recip_version1.0_#XXXXXXXX").</summary>
	internal class RecipientEntry
	{
		private readonly MsgPropertyCollection properties = new MsgPropertyCollection();

		internal MsgPropertyCollection Properties
		{
			get { return properties; }
		}

		/// <summary>The SMTP address where the entry has one, else its e-mail address.</summary>
		internal string EmailAddress
		{
			get { return properties.GetString(MsgPropertyTag.PidTagSmtpAddress) ?? properties.GetString(MsgPropertyTag.PidTagEmailAddress); }
		}

		internal string DisplayName
		{
			get { return properties.GetString(MsgPropertyTag.PidTagDisplayName); }
		}

		/// <summary>1 To, 2 Cc, 3 Bcc.</summary>
		internal int RecipientType
		{
			get { return properties.GetInt32(MsgPropertyTag.PidTagRecipientType, 1); }
		}

		internal void SetAddressProperties(string displayName, string transmittableDisplayName, string smtp, string email, string addressType)
		{
			properties.SetValue(MsgPropertyTag.PidTagDisplayName, displayName, false);
			properties.SetValue(MsgPropertyTag.PidTagTransmittableDisplayName, transmittableDisplayName, false);
			properties.SetValue(MsgPropertyTag.PidTagSmtpAddress, smtp, false);
			properties.SetValue(MsgPropertyTag.PidTagEmailAddress, email, false);
			properties.SetValue(MsgPropertyTag.PidTagAddressType, addressType, false);
			properties.SetValue(MsgPropertyTag.PidTagEntryId, addressType == null ? null : MessageEntry.OneOffEntryId(displayName, addressType, email ?? smtp), false);
		}
	}

	/// <summary>
	/// An Outlook message (.msg, MS-OXMSG): a compound file whose root storage holds the message's properties,
	/// its recipients and its attachments (an attachment may hold a message of its own).
	/// </summary>
	internal class MessageEntry
	{
		private static readonly byte[] OneOffProvider = { 0x81, 0x2B, 0x1F, 0xA4, 0xBE, 0xA3, 0x10, 0x19, 0x9D, 0x6E, 0x00, 0xDD, 0x01, 0x0F, 0x54, 0x02 };

		private readonly MsgPropertyCollection properties = new MsgPropertyCollection();
		private readonly List<RecipientEntry> recipients = new List<RecipientEntry>();
		private readonly List<MsgPropertyCollection> attachments = new List<MsgPropertyCollection>();
		private readonly Dictionary<MsgPropertyCollection, MessageEntry> embedded = new Dictionary<MsgPropertyCollection, MessageEntry>();

		internal MsgPropertyCollection Properties
		{
			get { return properties; }
		}

		internal List<RecipientEntry> Recipients
		{
			get { return recipients; }
		}

		internal string SenderEmailAddress
		{
			get { return properties.GetString(MsgPropertyTag.PidTagSenderSmtpAddress) ?? properties.GetString(MsgPropertyTag.PidTagSenderEmailAddress); }
		}

		internal string SenderName
		{
			get { return properties.GetString(MsgPropertyTag.PidTagSenderName); }
		}

		internal string SentRepresentingEmailAddress
		{
			get { return properties.GetString(MsgPropertyTag.PidTagSentRepresentingSmtpAddress) ?? properties.GetString(MsgPropertyTag.PidTagSentRepresentingEmailAddress); }
		}

		internal string SentRepresentingName
		{
			get { return properties.GetString(MsgPropertyTag.PidTagSentRepresentingName); }
		}

		/// <summary>Builds the entry id (a one-off entry id, MS-OXCDATA 2.2.5.1) from the address properties it names.</summary>
		internal void RefreshEntryId(MsgPropertyTag entryIdTag)
		{
			bool sender = entryIdTag == MsgPropertyTag.PidTagSenderEntryId;
			string name = sender ? SenderName : SentRepresentingName;
			string type = properties.GetString(sender ? MsgPropertyTag.PidTagSenderAddressType : MsgPropertyTag.PidTagSentRepresentingAddressType);
			string email = properties.GetString(sender ? MsgPropertyTag.PidTagSenderEmailAddress : MsgPropertyTag.PidTagSentRepresentingEmailAddress);
			properties.SetValue(entryIdTag, OneOffEntryId(name, type, email), false);
		}

		internal static byte[] OneOffEntryId(string displayName, string addressType, string address)
		{
			MemoryStream ms = new MemoryStream();
			ms.Write(new byte[4], 0, 4);
			ms.Write(OneOffProvider, 0, OneOffProvider.Length);
			ms.Write(new byte[] { 0, 0, 0x01, 0x90 }, 0, 4); // version 0; flags: Unicode, no rich text
			foreach (string s in new[] { displayName ?? "", addressType ?? "", address ?? "" })
			{
				byte[] b = Encoding.Unicode.GetBytes(s + "\0");
				ms.Write(b, 0, b.Length);
			}
			return ms.ToArray();
		}

		/// <summary>Reads an Outlook message, after the component's licence check.</summary>
		internal static MessageEntry Load(Stream input)
		{
			try
			{
				przdo.vdyep.onwkl(LibraryInfo.GetProductInfo());
			}
			catch (przdo.syofb ex)
			{
				throw new MailException(ex.Message);
			}
			return Read(input);
		}

		internal static MessageEntry Read(Stream input)
		{
			using (RootStorage root = RootStorage.Open(input, StorageModeFlags.LeaveOpen))
			{
				MessageEntry entry = new MessageEntry();
				entry.ReadStorage(root, 32);
				return entry;
			}
		}

		private void ReadStorage(Storage storage, int headerSize)
		{
			// the code page of 8-bit strings: read the table once for it, then for all
			properties.Read(storage, headerSize, 0);
			int codepage = properties.GetInt32(MsgPropertyTag.PidTagInternetCodepage, 0);
			if (codepage != 0)
				properties.Read(storage, headerSize, codepage);
			List<EntryInfo> entries = new List<EntryInfo>(storage.EnumerateEntries());
			entries.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
			foreach (EntryInfo info in entries)
			{
				if (info.Type != EntryType.Storage)
					continue;
				if (info.Name.StartsWith("__recip_version1.0_", StringComparison.Ordinal))
				{
					RecipientEntry r = new RecipientEntry();
					r.Properties.Read(storage.OpenStorage(info.Name), 8, codepage);
					recipients.Add(r);
				}
				else if (info.Name.StartsWith("__attach_version1.0_", StringComparison.Ordinal))
				{
					Storage a = storage.OpenStorage(info.Name);
					MsgPropertyCollection props = new MsgPropertyCollection();
					props.Read(a, 8, codepage);
					attachments.Add(props);
					Storage inner;
					if (a.TryOpenStorage("__substg1.0_3701000D", out inner))
					{
						MessageEntry message = new MessageEntry();
						message.ReadStorage(inner, 24);
						embedded[props] = message;
					}
				}
			}
		}

		/// <summary>
		/// The message as MIME: From (the represented sender, else the sender), Sender where the two differ,
		/// the recipients by type, subject, date, message id and importance; the text and HTML bodies; the
		/// attachments, an attached message as message/rfc822.
		/// </summary>
		internal MimeMessage ToMimeMessage()
		{
			MimeMessage m = new MimeMessage();
			MsgAddress sender = new MsgSenderAddress(this);
			MsgAddress from = string.IsNullOrEmpty(SentRepresentingEmailAddress) ? sender : new MsgSentRepresentingAddress(this);
			if (from.Address.Length > 0 || from.DisplayName.Length > 0)
				m.From.Add(new MailAddress(from.Address, from.DisplayName));
			if (from != sender && sender.Address.Length > 0 && !string.Equals(sender.Address, from.Address, StringComparison.OrdinalIgnoreCase))
				m.Sender = new MailAddress(sender.Address, sender.DisplayName);
			foreach (RecipientEntry r in recipients)
			{
				MsgAddress a = new MsgRecipientAddress(r);
				MailAddress address = new MailAddress(a.Address, a.DisplayName == a.Address ? "" : a.DisplayName);
				switch (r.RecipientType & 0xF)
				{
					case 2: m.CC.Add(address); break;
					case 3: m.Bcc.Add(address); break;
					default: m.To.Add(address); break;
				}
			}
			string subject = properties.GetString(MsgPropertyTag.PidTagSubject);
			if (subject != null)
				m.Subject = subject;
			MsgProperty date = properties[MsgPropertyTag.PidTagClientSubmitTime] ?? properties[MsgPropertyTag.PidTagMessageDeliveryTime];
			if (date != null && date.Value is DateTime)
				m.Date = new MailDateTime((DateTime)date.Value);
			string id = properties.GetString(MsgPropertyTag.PidTagInternetMessageId);
			if (!string.IsNullOrEmpty(id))
				m.MessageId = new MessageId(id);
			int importance = properties.GetInt32(MsgPropertyTag.PidTagImportance, 1);
			if (importance != 1)
				m.Priority = importance == 2 ? MimePriority.High : MimePriority.Low;

			string text = properties.GetString(MsgPropertyTag.PidTagBody);
			MsgProperty htmlProperty = properties[MsgPropertyTag.PidTagHtml];
			string html = htmlProperty == null ? null : htmlProperty.Value as string;
			if (htmlProperty != null && htmlProperty.Value is byte[])
			{
				int codepage = properties.GetInt32(MsgPropertyTag.PidTagInternetCodepage, 65001);
				html = MsgPropertyCollection.GetEncoding(codepage).GetString((byte[])htmlProperty.Value).TrimEnd('\0');
			}

			List<MimeEntity> bodies = new List<MimeEntity>();
			if (text != null || html == null)
				bodies.Add(TextEntity(text ?? "", "text/plain"));
			if (html != null)
				bodies.Add(TextEntity(html, "text/html"));
			MimeEntity body = bodies[0];
			if (bodies.Count > 1)
			{
				body = new MimeEntity();
				body.ContentType = new ContentType("multipart/alternative");
				body.Parts.AddRange(bodies);
			}
			if (attachments.Count == 0)
			{
				CopyInto(body, m);
				return m;
			}
			m.ContentType = new ContentType("multipart/mixed");
			m.Parts.Add(body);
			foreach (MsgPropertyCollection a in attachments)
				m.Parts.Add(AttachmentEntity(a));
			return m;
		}

		private MimeEntity AttachmentEntity(MsgPropertyCollection a)
		{
			MimeEntity e = new MimeEntity();
			MessageEntry message;
			string name = a.GetString(MsgPropertyTag.PidTagAttachLongFilename) ?? a.GetString(MsgPropertyTag.PidTagAttachFilename) ?? a.GetString(MsgPropertyTag.PidTagDisplayName);
			if (embedded.TryGetValue(a, out message))
			{
				e.SetContent(message.ToMimeMessage());
				e.ContentDisposition = new ContentDisposition(false);
				return e;
			}
			MsgProperty data = a[MsgPropertyTag.PidTagAttachDataBinary];
			e.SetContent(new MemoryStream(data != null && data.Value is byte[] ? (byte[])data.Value : new byte[0], false));
			string mime = a.GetString(MsgPropertyTag.PidTagAttachMimeTag);
			e.ContentType = new ContentType(string.IsNullOrEmpty(mime) || mime.IndexOf('/') <= 0 ? "application/octet-stream" : mime);
			string cid = a.GetString(MsgPropertyTag.PidTagAttachContentId);
			e.ContentDisposition = new ContentDisposition(!string.IsNullOrEmpty(cid));
			if (!string.IsNullOrEmpty(name))
				e.Name = name;
			if (!string.IsNullOrEmpty(cid))
				e.ContentId = new MessageId(cid);
			return e;
		}

		private static MimeEntity TextEntity(string text, string mediaType)
		{
			MimeEntity e = new MimeEntity();
			e.ContentType = new ContentType(mediaType);
			e.SetContent(text);
			return e;
		}

		private static void CopyInto(MimeEntity body, MimeMessage m)
		{
			foreach (MimeHeader h in body.Headers)
				m.Headers.Add(h);
			if (body.IsMultipart)
				m.Parts.AddRange(body.Parts);
			else
				m.SetContent(body.GetContentStream());
		}
	}
}
