/*
 * Turns a response into a GraphAttachmentListing. Parse reads the string with byflf.jmcvy,
 * wrapping a miney failure in GraphException together with the raw content, and hands its "value"
 * entry to ParseList, which passes each element to JsonAttachmentParser.ParseAttachment.
 */
namespace alvodor
{
	internal static class JsonAttachmentListParser
	{
		public static GraphAttachmentListing Parse(string content)
		{
			byflf response;
			try
			{
				response = byflf.jmcvy(content);
			}
			catch (miney e)
			{
				throw Rebex.Net.GraphException.qmvyr("Invalid Graph API response.", e, content);
			}

			return ParseList(response["value"]);
		}

		public static GraphAttachmentListing ParseList(aiojf response)
		{
			// Null input yields null, not an empty listing, so JsonMessageParser can leave
			// Attachments null.
			if (response == null)
				return null;

			GraphAttachmentListing attachments = new GraphAttachmentListing();
			foreach (aiojf attachmentResponse in response)
			{
				attachments.Attachments.Add(JsonAttachmentParser.ParseAttachment(attachmentResponse));
			}
			return attachments;
		}
	}
}
