/*
 * Holds a message body's content type and content as two strings; ParseBody fills both from the
 * "body" object.
 */
namespace alvodor
{
	internal class GraphMessageBody
	{
		private string contentType;
		public string ContentType
		{
			get { return contentType; }
			set { contentType = value; }
		}

		private string content;
		public string Content
		{
			get { return content; }
			set { content = value; }
		}
	}
}
