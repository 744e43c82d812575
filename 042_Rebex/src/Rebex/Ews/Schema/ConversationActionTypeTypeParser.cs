/*
 * Turns a string naming a conversation action into the matching ConversationActionTypeType member.
 * The string switch compares ordinally and case-sensitively, so only the nine listed spellings
 * pass.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class ConversationActionTypeTypeParser
	{
		public static ConversationActionTypeType Parse(string value)
		{
			switch (value)
			{
				case "AlwaysCategorize":
					return ConversationActionTypeType.AlwaysCategorize;
				case "AlwaysDelete":
					return ConversationActionTypeType.AlwaysDelete;
				case "AlwaysMove":
					return ConversationActionTypeType.AlwaysMove;
				case "Delete":
					return ConversationActionTypeType.Delete;
				case "Move":
					return ConversationActionTypeType.Move;
				case "Copy":
					return ConversationActionTypeType.Copy;
				case "SetReadState":
					return ConversationActionTypeType.SetReadState;
				case "SetRetentionPolicy":
					return ConversationActionTypeType.SetRetentionPolicy;
				case "Flag":
					return ConversationActionTypeType.Flag;
				// Any other input ends here and raises InvalidOperationException instead of
				// returning a default value. That includes null, empty text or "delete" in lower
				// case.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ConversationActionTypeType'.", value));
			}
		}
	}
}
