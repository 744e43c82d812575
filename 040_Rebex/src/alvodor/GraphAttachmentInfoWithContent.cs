/*
 * Holds an attachment's id and content type together with a byflf value and a pbmas value; the
 * setters store whatever callers assign, with no checks or other state.
 */
namespace alvodor
{
	internal class GraphAttachmentInfoWithContent
	{
		private string id;
		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		private string contentType;
		public string ContentType
		{
			get { return contentType; }
			set { contentType = value; }
		}

		private byflf info;
		public byflf Info
		{
			get { return info; }
			set { info = value; }
		}

		private pbmas content;
		public pbmas Content
		{
			get { return content; }
			set { content = value; }
		}
	}
}
