using System;
using System.Globalization;
using System.IO;
using System.Text;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a message part.
	/// </summary>
	[global::System.Serializable]
	public class ImapMessagePart
	{
		readonly string _subtype;
		readonly MessageId _contentId;
		readonly string _filename;
		long _length;
		readonly ContentType _contentType;
		readonly ContentTransferEncoding _transferEncoding;
		readonly string _section;
		readonly ImapMessagePartKind _kind;

		/// <summary>
		/// Gets the media subtype.
		/// </summary>
		/// <value>The media subtype.</value>
		internal string Subtype => _subtype;

		/// <summary>
		/// Gets the Content-ID value.
		/// </summary>
		public MessageId ContentId => _contentId;

		/// <summary>
		/// Gets the file name.
		/// </summary>
		/// <value>The file name.</value>
		public string FileName => _filename;

		/// <summary>
		/// Gets the decoded length of the message part.
		/// </summary>
		/// <value>The decoded message part length.</value>
		public long Length => _length;

		/// <summary>
		/// Gets the section identifier.
		/// </summary>
		/// <value>The section identifier.</value>
		internal string Section => _section;

		/// <summary>
		/// Gets the kind of the message part.
		/// </summary>
		/// <value>The kind of the message part.</value>
		public ImapMessagePartKind Kind => _kind;

		/// <summary>
		/// Gets Content-Type.
		/// </summary>
		public ContentType ContentType => _contentType;

		/// <summary>
		/// Gets the message part ID.
		/// </summary>
		/// <value>The message part ID.</value>
		/// <remarks>
		/// The value has the following format: &lt;i&gt;message part section ID&lt;/i&gt;/&lt;i&gt;content transfer encoding&lt;/i&gt;. i.e.: 1.2/2 (see <see cref="ContentTransferEncoding"/>).
		/// </remarks>
		public string Id => Section + "/" + (int)_transferEncoding.Encoding;

		ImapMessagePart(string sectionId)
		{
			if (sectionId == null) throw new ArgumentNullException("sectionId");

			// The ID has the form "section" or "section/encoding", so one or two parts are
			// accepted; "1.2/2" gives section "1.2" and encoding 2.
			string[] parts = sectionId.Split('/');
			if (parts.Length < 1 || parts.Length > 2)
				throw new ArgumentException("Specified section ID is invalid.", "sectionId");

			_section = parts[0];
			// With no encoding part the default transfer encoding is used; the parsed number must
			// still map to a known encoding or the constructor throws.
			var encoding = parts.Length == 2 ? wWGvS.bdSAgkZ.biyxIO(parts[1], 0) : (int)TransferEncoding.Default;
			_transferEncoding = new ContentTransferEncoding((TransferEncoding)encoding);
			if (!_transferEncoding.IsKnown)
				throw new ArgumentException("Specified section ID is invalid.", "sectionId");
			// A part built from a section ID alone has no type information, so it is treated as
			// generic binary.
			_contentType = new ContentType("application/octet-stream");
		}

		internal static ImapMessagePart FromSectionId(string sectionId)
		{
			return new ImapMessagePart(sectionId);
		}

		internal ImapMessagePart(
			string type,
			string subtype,
			string id,
			string charset,
			string transferEncoding,
			string filename,
			long decodedLength,
			string section,
			ImapMessagePartKind kind)
		{
			// A body part with no charset is given "us-ascii" so its Content-Type always carries a
			// charset.
			if (kind == ImapMessagePartKind.Body && charset == null)
				charset = "us-ascii";

			string value;
			if (charset != null)
				value = string.Format(CultureInfo.InvariantCulture, "{0}/{1}; charset={2}", type, subtype, charset);
			else
				value = string.Format(CultureInfo.InvariantCulture, "{0}/{1}", type, subtype);

			// Parsing through a MimeHeader turns the text into a typed value; if that value is not
			// a ContentType, the part falls back to application/octet-stream.
			var header = new MimeHeader("Content-Type", value);
			_contentType = header.Value as ContentType;
			if (_contentType == null)
				_contentType = new ContentType("application/octet-stream");
			header = new MimeHeader("Content-Transfer-Encoding", transferEncoding);
			_transferEncoding = header.Value as ContentTransferEncoding;
			// An unknown or missing transfer encoding falls back to the default, so Id always
			// holds a number the section-ID constructor accepts back.
			if (_transferEncoding == null || !_transferEncoding.IsKnown)
				_transferEncoding = new ContentTransferEncoding(TransferEncoding.Default);

			_subtype = subtype;
			_contentId = id == null ? null : (MessageId)id;
			_filename = filename;
			_length = decodedLength;
			_section = section;
			_kind = kind;
		}

		/// <summary>
		/// Returns null when data is not a byte array; otherwise the stream holds the two headers,
		/// a blank line and the raw content, positioned at 0 for reading.
		/// </summary>
		internal MemoryStream GetMimeStream(object data)
		{
			var content = data as byte[];
			if (content == null)
				return null;

			var writer = new StringWriter();
			writer.Write("Content-Type: ");
			_contentType.Encode(writer);
			writer.Write("\r\n");
			writer.Write("Content-Transfer-Encoding: ");
			_transferEncoding.Encode(writer);
			writer.Write("\r\n");
			// The empty line ends the header block; without it the content would be read as more
			// headers.
			writer.Write("\r\n");

			var stream = new MemoryStream();
			// The header text is written as ASCII, so any non-ASCII characters it holds are not
			// kept as written.
			var headerBytes = Encoding.ASCII.GetBytes(writer.ToString());
			stream.Write(headerBytes, 0, headerBytes.Length);
			stream.Write(content, 0, content.Length);
			stream.Position = 0;
			return stream;
		}
	}
}
