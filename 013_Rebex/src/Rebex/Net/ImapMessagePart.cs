/*
 * Describes one part of an IMAP message: its content type, transfer encoding, content ID, file
 * name, size, section and kind. ImapMessageInfo.GetBodyParts builds instances from body-structure
 * fields through the internal constructor. FromImapId rebuilds a part from the public Id string
 * alone. Id and the private constructor share the "section/encoding-number" format. GetImapBody
 * prepends a small MIME header block to fetched raw bytes.
 */
namespace Rebex.Net
{
	using System;
	using System.Text;
	using System.IO;

	using Rebex.Mime;
	using Rebex.Mime.Headers;
	using Rebex.Internal;

	/// <summary>
	/// Represents an message part information.
	/// </summary>
	[Serializable]
	public class ImapMessagePart
	{
		private readonly string textType;
		private readonly MessageId contentId;
		private readonly string fileName;
		private long size;
		private readonly ContentType contentType;
		private readonly ContentTransferEncoding contentEncoding;
		private readonly string id;
		private readonly ImapMessagePartKind kind;

		internal string TextType
		{
			get { return this.textType; }
		}

		/// <summary>
		/// Gets a unique content identifier (RFC 822) of a message part to be
		/// probably an attachment or a linked resource.
		/// </summary>
		public MessageId ContentId
		{
			get { return this.contentId; }
		}

		/// <summary>
		/// Gets a file name assigned to message part content.
		/// </summary>
		public string FileName
		{
			get { return this.fileName; }
		}

		/// <summary>
		/// Gets a size of part content.
		/// </summary>
		public long Length
		{
			get { return this.size; }
		}

		internal string SectionId
		{
			get { return this.id; }
		}

		/// <summary>
		/// Gets a kind of message part.
		/// </summary>
		public ImapMessagePartKind Kind
		{
			get { return this.kind; }
		}

		/// <summary>
		/// Gets a type of message part content.
		/// </summary>
		public ContentType ContentType
		{
			get { return this.contentType; }
		}

		internal ContentTransferEncoding TransferEncodingHeader
		{
			get { return this.contentEncoding; }
		}

		/// <summary>
		/// Gets a section identifier of message part which can be used for
		/// ImapClient.RetrievePart method call.
		/// </summary>
		/// <seealso cref="ImapClient.RetrievePart(int, string)"/>
		public string Id
		{
			// Joins the section with the integer value of the transfer encoding. For example,
			// section "1.2" becomes "1.2/" followed by that number, which the private constructor
			// splits back apart.
			get { return this.id + '/' + ((int)this.contentEncoding.Encoding).ToString(); }
		}

		private ImapMessagePart(string sectionId)
		{
			if (sectionId == null)
				throw new ArgumentNullException("sectionId");

			string[] parts = sectionId.Split(new char[] { '/' });
			// Split always yields at least one element, so this check in practice only rejects IDs
			// with two or more slashes, such as "1/2/3".
			if (parts.Length < 1 || parts.Length > 2)
				throw new ArgumentException("Specified section ID is invalid.", "sectionId");

			this.id = parts[0];

			int encoding;
			// A missing suffix means Base64, matching the fallback the other constructor uses for
			// unknown encodings.
			if (parts.Length == 2)
				encoding = lagni.ImapStringTools.ParseInt(parts[1], 0);
			else
				encoding = (int)TransferEncoding.Base64;

			this.contentEncoding = new ContentTransferEncoding((TransferEncoding)encoding);

			// Rejects a suffix number that does not name a known encoding.
			if (this.contentEncoding.IsKnown == false)
				throw new ArgumentException("Specified section ID is invalid.", "sectionId");

			// An ID carries no type information, so the part is treated as generic binary content.
			this.contentType = new ContentType("application/octet-stream");
		}

		internal static ImapMessagePart FromImapId(string sectionId)
		{
			return new ImapMessagePart(sectionId);
		}

		internal ImapMessagePart(string type, string subtype, string id, string charset, string cte, string name, long size, string section, ImapMessagePartKind kind)
		{
			// Text parts without a charset parameter are labelled us-ascii.
			if (kind == ImapMessagePartKind.Text && charset == null)
				charset = "us-ascii";

			MimeHeader h;

			if (charset != null)
				h = new MimeHeader("Content-Type", lagni.adgom.hapyi("{0}/{1}; charset={2}", type, subtype, charset));
			else
				h = new MimeHeader("Content-Type", lagni.adgom.hapyi("{0}/{1}", type, subtype));

			this.contentType = h.Value as ContentType;

			// Falls back to application/octet-stream if the header value does not yield a
			// ContentType.
			if (this.contentType == null)
				this.contentType = new ContentType("application/octet-stream");

			h = new MimeHeader("Content-Transfer-Encoding", cte);
			this.contentEncoding = h.Value as ContentTransferEncoding;

			// A missing, unparsable or unknown transfer encoding falls back to Base64.
			// GetBodyParts already substitutes "7bit" when the server sends none.
			if (this.contentEncoding == null || this.contentEncoding.IsKnown == false)
				this.contentEncoding = new ContentTransferEncoding(TransferEncoding.Base64);

			this.textType = subtype;
			// An empty content ID is stored as null rather than as an empty MessageId.
			this.contentId = (id == null || id.Length == 0) ? null : new MessageId(id);
			this.fileName = name;
			this.size = size;
			this.id = section;
			this.kind = kind;
		}

		internal MemoryStream GetImapBody(object content)
		{
			byte[] buffer = content as byte[];

			// Returns null for any content that is not a byte array.
			if (buffer == null)
				return null;

			StringWriter header = new StringWriter();
			header.Write("Content-Type: ");
			this.contentType.Encode(header);
			header.Write("\r\n");

			header.Write("Content-Transfer-Encoding: ");
			this.contentEncoding.Encode(header);
			header.Write("\r\n");

			// The blank line ends the header block, so the raw bytes that follow are read as the
			// body.
			header.Write("\r\n");

			MemoryStream outputStream = new MemoryStream();

			byte[] headerBytes = EncodingTools.ASCII.GetBytes(header.ToString());
			outputStream.Write(headerBytes, 0, headerBytes.Length);
			outputStream.Write(buffer, 0, buffer.Length);
			// Rewinds the stream so that a reader starts at the headers.
			outputStream.Position = 0;

			return outputStream;
		}
	}
}
