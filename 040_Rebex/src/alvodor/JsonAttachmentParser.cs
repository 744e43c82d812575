/*
 * Copies an attachment's properties from an aiojf object into a new GraphFileAttachment, either
 * after aiojf.kquug reads a string or from an object already in hand, as
 * JsonAttachmentListParser.ParseList supplies for each list entry.
 */
using System;

namespace alvodor
{
	internal static class JsonAttachmentParser
	{
		public static GraphFileAttachment Parse(string content)
		{
			aiojf response = aiojf.kquug(content);
			return ParseAttachment(response);
		}

		public static GraphFileAttachment ParseAttachment(aiojf response)
		{
			GraphFileAttachment attachment = new GraphFileAttachment();
			// Each property is read by its key with an explicit cast, including contentId,
			// contentLocation and contentBytes, and the result is a GraphFileAttachment whatever
			// @odata.type holds.
			attachment.ODataType = (string)response["@odata.type"];
			attachment.Id = (string)response["id"];
			attachment.Name = (string)response["name"];
			attachment.ContentType = (string)response["contentType"];
			attachment.Size = (long?)response["size"];
			attachment.IsInline = (bool?)response["isInline"];
			attachment.LastModifiedDateTime = (DateTime?)response["lastModifiedDateTime"];
			attachment.ContentId = (string)response["contentId"];
			attachment.ContentLocation = (string)response["contentLocation"];
			attachment.ContentBytes = (string)response["contentBytes"];
			return attachment;
		}
	}
}
