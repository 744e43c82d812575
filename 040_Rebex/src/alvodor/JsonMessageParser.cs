/*
 * Maps a message response onto GraphMessage. Parse reads a string with aiojf.kquug and hands the
 * object to ParseMessage, which always sets Id and ChangeKey and stops there when fields equals
 * GraphMessageFields.Id. Otherwise it fills every remaining property, passing dates, categories
 * and addresses to gbdkp helpers and nested objects to ParseBody, ParseFlag and
 * JsonAttachmentListParser.ParseList.
 */
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace alvodor
{
	internal static class JsonMessageParser
	{
		public static GraphMessage Parse(string content, Rebex.Net.GraphMessageFields fields)
		{
			aiojf response = aiojf.kquug(content);
			return ParseMessage(response, fields);
		}

		public static GraphMessage ParseMessage(aiojf response, Rebex.Net.GraphMessageFields fields)
		{
			GraphMessage message = new GraphMessage();
			message.Id = (string)response["id"];
			message.ChangeKey = (string)response["changeKey"];

			// Only a fields value exactly equal to Id takes this early return; any other value
			// goes on to read every property below.
			if (fields == Rebex.Net.GraphMessageFields.Id)
			{
				return message;
			}

			message.CreatedDateTime = gbdkp.jeonf(response["createdDateTime"]);
			message.LastModifiedDateTime = gbdkp.jeonf(response["lastModifiedDateTime"]);
			message.ReceivedDateTime = gbdkp.jeonf(response["receivedDateTime"]);
			message.SentDateTime = gbdkp.jeonf(response["sentDateTime"]);
			message.Categories = gbdkp.mlxoc(response["categories"]);
			message.HasAttachments = (bool?)response["hasAttachments"];
			message.InternetMessageId = (string)response["internetMessageId"];
			message.Subject = (string)response["subject"];
			message.BodyPreview = (string)response["bodyPreview"];
			message.Body = ParseBody(response["body"]);
			message.Importance = (string)response["importance"];
			message.ParentFolderId = (string)response["parentFolderId"];
			message.ConversationId = (string)response["conversationId"];
			message.IsRead = (bool?)response["isRead"];
			message.IsDraft = (bool?)response["isDraft"];
			message.WebLink = (string)response["webLink"];
			message.Sender = gbdkp.bnvgg(response["sender"]);
			// From is read with false as the second argument, while the recipient and reply-to
			// lists below pass true.
			message.From = gbdkp.vypin(response["from"], false);
			message.ToRecipients = gbdkp.vypin(response["toRecipients"], true);
			message.CcRecipients = gbdkp.vypin(response["ccRecipients"], true);
			message.BccRecipients = gbdkp.vypin(response["bccRecipients"], true);
			message.ReplyTo = gbdkp.vypin(response["replyTo"], true);
			message.Flag = ParseFlag(response["flag"]);
			// ParseList returns null when given null, so Attachments then stays null instead of
			// becoming an empty listing.
			message.Attachments = JsonAttachmentListParser.ParseList(response["attachments"]);
			return message;
		}

		private static GraphMessageBody ParseBody(aiojf response)
		{
			// A null body part gives a null Body rather than an object with empty fields.
			if (response == null)
				return null;

			GraphMessageBody body = new GraphMessageBody();
			body.ContentType = (string)response["contentType"];
			body.Content = (string)response["content"];
			return body;
		}

		private static GraphMessageFlag ParseFlag(aiojf response)
		{
			if (response == null)
				return null;

			GraphMessageFlag flag = new GraphMessageFlag();
			flag.FlagStatus = (string)response["flagStatus"];
			// Only the completion date passes true to gbdkp.gcxmf; the due and start dates pass
			// false.
			flag.CompletedDateTime = gbdkp.gcxmf(response["completedDateTime"], true);
			flag.DueDateTime = gbdkp.gcxmf(response["dueDateTime"], false);
			flag.StartDateTime = gbdkp.gcxmf(response["startDateTime"], false);
			return flag;
		}
	}
}
