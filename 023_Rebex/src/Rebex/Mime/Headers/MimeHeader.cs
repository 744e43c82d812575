using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Rebex.Mime.Headers
{
	/// <summary>Content-Transfer-Encoding of an entity.</summary>
	public enum TransferEncoding
	{
		Default = 0,
		SevenBit,
		EightBit,
		Binary,
		QuotedPrintable,
		Base64
	}

	/// <summary>A Content-Transfer-Encoding header's value; an encoding name that is none of the known ones is kept as text.</summary>
	public class ContentTransferEncoding
	{
		private readonly TransferEncoding encoding;
		private readonly string text;

		public ContentTransferEncoding(TransferEncoding encoding)
		{
			this.encoding = encoding;
			text = MimeCoding.TransferEncodingName(encoding);
		}

		internal ContentTransferEncoding(string text)
		{
			this.text = text.Trim();
			encoding = MimeCoding.ParseTransferEncoding(this.text);
		}

		public TransferEncoding Encoding
		{
			get { return encoding; }
		}

		/// <summary>Whether the encoding is one that can be decoded (7bit, 8bit, binary, quoted-printable, base64).</summary>
		public bool IsKnown
		{
			get { return encoding != TransferEncoding.Default; }
		}

		public void Encode(System.IO.TextWriter writer)
		{
			writer.Write(text);
		}

		public override string ToString()
		{
			return text;
		}
	}

	/// <summary>
	/// The value of a header that has no structure of its own (Subject, Comments, an X- header): its text,
	/// encoded words decoded.
	/// </summary>
	public class Unparsed
	{
		private readonly string value;

		public Unparsed(string value)
		{
			this.value = value ?? "";
		}

		public string Value
		{
			get { return value; }
		}

		public override string ToString()
		{
			return value;
		}
	}

	/// <summary>
	/// The parameters of a Content-Type or Content-Disposition header, names compared without case.
	/// </summary>
	public class MimeParameterList : IEnumerable<KeyValuePair<string, string>>
	{
		private readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

		public int Count
		{
			get { return items.Count; }
		}

		/// <summary>The parameter's value, or null; setting null removes it.</summary>
		public string this[string name]
		{
			get
			{
				foreach (KeyValuePair<string, string> p in items)
					if (string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase))
						return p.Value;
				return null;
			}
			set
			{
				int i = items.FindIndex(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));
				if (value == null)
				{
					if (i >= 0) items.RemoveAt(i);
				}
				else if (i >= 0)
					items[i] = new KeyValuePair<string, string>(items[i].Key, value);
				else
					items.Add(new KeyValuePair<string, string>(name, value));
			}
		}

		public void Add(string name, string value)
		{
			this[name] = value;
		}

		public void Remove(string name)
		{
			this[name] = null;
		}

		public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return items.GetEnumerator();
		}

		/// <summary>
		/// Reads "; name=value; name="quoted"" (with RFC 2231 extended and continued values) from a header value.
		/// </summary>
		internal static string Parse(string text, MimeParameterList into)
		{
			string[] parts = MimeCoding.SplitParameters(text);
			SortedDictionary<string, SortedDictionary<int, string>> continued = new SortedDictionary<string, SortedDictionary<int, string>>(StringComparer.OrdinalIgnoreCase);
			Dictionary<string, bool> extended = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
			for (int i = 1; i < parts.Length; i++)
			{
				int eq = parts[i].IndexOf('=');
				if (eq <= 0)
					continue;
				string name = parts[i].Substring(0, eq).Trim();
				string value = MimeCoding.Unquote(parts[i].Substring(eq + 1).Trim());
				bool ext = name.EndsWith("*");
				if (ext)
					name = name.Substring(0, name.Length - 1);
				int index = 0;
				int star = name.LastIndexOf('*');
				if (star > 0 && int.TryParse(name.Substring(star + 1), NumberStyles.None, CultureInfo.InvariantCulture, out index))
					name = name.Substring(0, star);
				if (ext && index == 0)
					extended[name] = true;
				SortedDictionary<int, string> pieces;
				if (!continued.TryGetValue(name, out pieces))
					continued[name] = pieces = new SortedDictionary<int, string>();
				pieces[index] = ext ? "\u0001" + value : value;
			}
			foreach (KeyValuePair<string, SortedDictionary<int, string>> p in continued)
			{
				StringBuilder raw = new StringBuilder();
				foreach (string piece in p.Value.Values)
					raw.Append(piece);
				string value = raw.ToString();
				if (value.IndexOf('\u0001') >= 0)
					value = MimeCoding.DecodeExtendedValue(value);
				else
					value = MimeCoding.DecodeWords(value);
				into[p.Key] = value;
			}
			return parts[0].Trim();
		}

		internal string Encode()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> p in items)
			{
				sb.Append(";\r\n\t");
				if (MimeCoding.IsAscii(p.Value))
					sb.Append(p.Key).Append('=').Append(MimeCoding.QuoteParameter(p.Value));
				else
					sb.Append(p.Key).Append("*=utf-8''").Append(MimeCoding.EncodeExtendedValue(p.Value));
			}
			return sb.ToString();
		}
	}

	/// <summary>A Content-Type header's value: the media type and its parameters.</summary>
	public class ContentType
	{
		private string mediaType;
		private readonly MimeParameterList parameters = new MimeParameterList();

		/// <summary>A media type ("text/plain"), or a whole header value with parameters.</summary>
		public ContentType(string mediaType)
		{
			MediaType = MimeParameterList.Parse(mediaType ?? "", parameters);
		}

		public string MediaType
		{
			get { return mediaType; }
			set
			{
				if (value == null || value.IndexOf('/') <= 0)
					throw new MimeException("Invalid media type '" + value + "'.");
				mediaType = value.Trim().ToLowerInvariant();
			}
		}

		public string CharSet
		{
			get { return parameters["charset"]; }
			set { parameters["charset"] = value; }
		}

		public string Boundary
		{
			get { return parameters["boundary"]; }
			set { parameters["boundary"] = value; }
		}

		public string Name
		{
			get { return parameters["name"]; }
			set { parameters["name"] = value; }
		}

		public MimeParameterList Parameters
		{
			get { return parameters; }
		}

		public override string ToString()
		{
			return mediaType + parameters.Encode();
		}

		/// <summary>Writes the header value.</summary>
		public void Encode(System.IO.TextWriter writer)
		{
			writer.Write(ToString());
		}
	}

	/// <summary>A Content-Disposition header's value: inline or attachment, and its parameters.</summary>
	public class ContentDisposition
	{
		private string dispositionType;
		private readonly MimeParameterList parameters = new MimeParameterList();

		public ContentDisposition(string disposition)
		{
			dispositionType = MimeParameterList.Parse(disposition ?? "", parameters).ToLowerInvariant();
			if (dispositionType.Length == 0)
				dispositionType = "attachment";
		}

		public ContentDisposition(bool inline) : this(inline ? "inline" : "attachment")
		{
		}

		public string DispositionType
		{
			get { return dispositionType; }
			set { dispositionType = value; }
		}

		public bool Inline
		{
			get { return dispositionType == "inline"; }
			set { dispositionType = value ? "inline" : "attachment"; }
		}

		public string FileName
		{
			get { return parameters["filename"]; }
			set { parameters["filename"] = value; }
		}

		public MimeParameterList Parameters
		{
			get { return parameters; }
		}

		public override string ToString()
		{
			return dispositionType + parameters.Encode();
		}
	}

	/// <summary>
	/// One header field. Its value is typed by its name: addresses for From/To/Cc/Bcc/Reply-To, a MailAddress for
	/// Sender, MailDateTime for Date, MessageId for Message-ID and Content-ID, MessageIdCollection for In-Reply-To and References, ContentType, ContentDisposition,
	/// ContentTransferEncoding, and Unparsed text for the rest.
	/// </summary>
	public class MimeHeader
	{
		private readonly string name;
		private object value;
		private string raw;
		// the value's own encoding when raw was read: raw stands for the value only while it still encodes so
		private string rawEncoded;

		/// <summary>
		/// A header of the given name: a string value is parsed as a header of that name would be read from a
		/// message, any other value is taken as it is.
		/// </summary>
		public MimeHeader(string name, object value)
		{
			if (name == null)
				throw new ArgumentNullException("name");
			MimeHeaderHelper.ValidateHeaderName(name, true);
			this.name = name;
			string text = value as string;
			if (text != null)
			{
				raw = text;
				this.value = ParseValue(name, text);
				rawEncoded = EncodeValue();
			}
			else
			{
				this.value = value;
			}
		}

		public string Name
		{
			get { return name; }
		}

		public object Value
		{
			get { return value; }
			set { this.value = value is string ? ParseValue(name, (string)value) : value; raw = value as string; rawEncoded = EncodeValue(); }
		}

		/// <summary>The value as it stands (or would stand) in the message, unfolded.</summary>
		public string Raw
		{
			get { return Kept() ?? EncodeValue().Replace("\r\n\t", " "); }
		}

		public override string ToString()
		{
			return value == null ? "" : value.ToString();
		}

		/// <summary>Decodes the encoded words (RFC 2047) of a header value.</summary>
		public static string DecodeMimeHeader(string value)
		{
			return MimeCoding.DecodeWords(value);
		}

		internal string EncodeValue()
		{
			if (value is MailAddressCollection) return ((MailAddressCollection)value).Encode();
			if (value is MailAddress) return ((MailAddress)value).Encode();
			if (value is Unparsed || value is string)
			{
				string s = value.ToString();
				return MimeCoding.IsAscii(s) ? s : MimeCoding.EncodeText(s);
			}
			return value == null ? "" : value.ToString();
		}

		/// <summary>The header's line as written, folded at 78 characters where it can be.</summary>
		internal string Encode()
		{
			string kept = Kept();
			return MimeCoding.Fold(name + ": " + (kept != null && MimeCoding.IsAscii(kept) ? kept : EncodeValue()));
		}

		/// <summary>The text read for the header while its value is unchanged (a recipient added to a loaded To is written), else null.</summary>
		private string Kept()
		{
			return raw != null && EncodeValue() == rawEncoded ? raw : null;
		}

		internal static object ParseValue(string name, string text)
		{
			string trimmed = text.Trim();
			switch (name.ToLowerInvariant())
			{
				case "from":
				case "to":
				case "cc":
				case "bcc":
				case "reply-to":
				case "resent-from":
				case "resent-to":
				case "resent-cc":
				case "resent-bcc":
					return MailAddressCollection.Parse(text);
				case "sender":
				case "resent-sender":
					MailAddressCollection list = MailAddressCollection.Parse(text);
					return list.Count > 0 ? (object)list[0] : new Unparsed(trimmed);
				case "date":
				case "resent-date":
					MailDateTime date;
					return MailDateTime.TryParse(trimmed, out date) ? (object)date : new Unparsed(trimmed);
				case "message-id":
				case "content-id":
				case "resent-message-id":
					return trimmed.Length == 0 ? (object)new Unparsed(trimmed) : new MessageId(trimmed);
				case "in-reply-to":
				case "references":
					return MessageIdCollection.Parse(text);
				case "content-type":
					try { return new ContentType(trimmed); }
					catch (MimeException) { return new Unparsed(trimmed); }
				case "content-disposition":
					return new ContentDisposition(trimmed);
				case "content-transfer-encoding":
					return new ContentTransferEncoding(trimmed);
				default:
					return new Unparsed(MimeCoding.DecodeWords(trimmed));
			}
		}
	}

	/// <summary>The header fields of a message or entity, in order; names compared without case.</summary>
	public class MimeHeaderCollection : IEnumerable<MimeHeader>
	{
		private readonly List<MimeHeader> list = new List<MimeHeader>();

		public int Count
		{
			get { return list.Count; }
		}

		public MimeHeader this[int index]
		{
			get { return list[index]; }
		}

		/// <summary>The first header of that name, or null.</summary>
		public MimeHeader this[string name]
		{
			get { int i = IndexOf(name); return i < 0 ? null : list[i]; }
		}

		public void Add(MimeHeader header)
		{
			list.Add(header);
		}

		public void Add(string name, object value)
		{
			list.Add(new MimeHeader(name, value));
		}

		/// <summary>Replaces every header of that name by one with this value; null removes them.</summary>
		public void Set(string name, object value)
		{
			int i = IndexOf(name);
			RemoveAll(name);
			if (value != null)
			{
				if (i < 0 || i > list.Count) list.Add(new MimeHeader(name, value));
				else list.Insert(i, new MimeHeader(name, value));
			}
		}

		public int IndexOf(string name)
		{
			return list.FindIndex(h => string.Equals(h.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		public bool Contains(string name)
		{
			return IndexOf(name) >= 0;
		}

		public void Remove(string name)
		{
			RemoveAll(name);
		}

		public void RemoveAll(string name)
		{
			list.RemoveAll(h => string.Equals(h.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
		}

		public void Clear()
		{
			list.Clear();
		}

		/// <summary>The raw value of the first header of that name, or null.</summary>
		public string GetRaw(string name)
		{
			MimeHeader h = this[name];
			return h == null ? null : h.Raw;
		}

		public IEnumerator<MimeHeader> GetEnumerator()
		{
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}
}
