/*
 * Post item extending ItemType with threading data and sender fields; IsRead and PostedTime each
 * pair with a Specified flag.
 */
using System;

namespace Rebex.Exchange
{
	internal class PostItemType:ItemType
	{
		public byte[] ConversationIndex;

		public string ConversationTopic;

		public SingleRecipientType From;

		public string InternetMessageId;

		public bool IsRead;

		public bool IsReadSpecified;

		public DateTime PostedTime;

		public bool PostedTimeSpecified;

		public string References;

		public SingleRecipientType Sender;
	}
}
