/*
 * Wraps a list of GraphFileAttachment objects; the constructor starts it empty, so Attachments is
 * non-null unless a caller later assigns null.
 */
using System.Collections.Generic;

namespace alvodor
{
	internal class GraphAttachmentListing
	{
		private List<GraphFileAttachment> attachments;
		public List<GraphFileAttachment> Attachments
		{
			get { return attachments; }
			set { attachments = value; }
		}

		public GraphAttachmentListing()
		{
			Attachments = new List<GraphFileAttachment>();
		}
	}
}
