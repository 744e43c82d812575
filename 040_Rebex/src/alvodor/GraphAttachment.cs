using System;

namespace alvodor
{
	/// <summary>
	/// Holds the fields common to every attachment kind; the parsers only ever create the file
	/// subtype.
	/// </summary>
	internal class GraphAttachment
	{
		private string oDataType;
		public string ODataType
		{
			get { return oDataType; }
			set { oDataType = value; }
		}

		private string id;
		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		private string name;
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		private string contentType;
		public string ContentType
		{
			get { return contentType; }
			set { contentType = value; }
		}

		private long? size;
		public long? Size
		{
			get { return size; }
			set { size = value; }
		}

		private bool? isInline;
		public bool? IsInline
		{
			get { return isInline; }
			set { isInline = value; }
		}

		private DateTime? lastModifiedDateTime;
		public DateTime? LastModifiedDateTime
		{
			get { return lastModifiedDateTime; }
			set { lastModifiedDateTime = value; }
		}

		public GraphAttachment()
		{
		}
	}

	/// <summary>
	/// Adds the inline reference fields and the raw content string to the base attachment.
	/// </summary>
	internal class GraphFileAttachment : GraphAttachment
	{
		private string contentId;
		/// <summary>
		/// Gets or sets content ID to reference image in the message body (e.g. '42823384-2574-466F-B890-EE2B49327F15'). Inline attachments only.
		/// </summary>
		public string ContentId
		{
			get { return contentId; }
			set { contentId = value; }
		}

		private string contentLocation;
		/// <summary>
		/// Gets or sets content location (e.g. 'a.gif', 'http://www.foo.com/a.gif'). Inline attachments only.
		/// </summary>
		public string ContentLocation
		{
			get { return contentLocation; }
			set { contentLocation = value; }
		}

		/// <summary>
		/// Raw string from the reply; any decoding into bytes is left to the caller.
		/// </summary>
		private string contentBytes;
		public string ContentBytes
		{
			get { return contentBytes; }
			set { contentBytes = value; }
		}

		public GraphFileAttachment()
			: base()
		{
		}
	}
}
