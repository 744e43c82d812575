/*
 * Accepts only one ConversationField, ConversationTopic, so a single if test takes the place of a
 * switch; Write emits its text into an XmlWriter and ToXmlString returns it.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ConversationFieldSerializer
	{
		public static void Write(XmlWriter writer, ConversationField value)
		{
			ConversationField option = value;
			if (option == ConversationField.ConversationTopic)
			{
				writer.WriteValue("ConversationTopic");
				return;
			}
			// Every value but ConversationTopic throws here, and nothing is written.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(ConversationField value)
		{
			ConversationField option = value;
			if (option == ConversationField.ConversationTopic)
			{
				return "ConversationTopic";
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
