/*
 * Converts a MessageDisposition, SaveOnly, SendOnly or SendAndSaveCopy, into the matching XML
 * text. Write sends the text through an XmlWriter, and ToXmlString returns it.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class MessageDispositionSerializer
	{
		public static void Write(XmlWriter writer, MessageDisposition value)
		{
			MessageDisposition option = value;
			switch (option)
			{
			case MessageDisposition.SaveOnly:
				writer.WriteValue("SaveOnly");
				return;
			case MessageDisposition.SendOnly:
				writer.WriteValue("SendOnly");
				return;
			// The texts are literals, so renaming a member leaves the output unchanged, but
			// editing a string here changes it.
			case MessageDisposition.SendAndSaveCopy:
				writer.WriteValue("SendAndSaveCopy");
				return;
			}
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(MessageDisposition value)
		{
			MessageDisposition option = value;
			switch (option)
			{
			case MessageDisposition.SaveOnly:
				return "SaveOnly";
			case MessageDisposition.SendOnly:
				return "SendOnly";
			case MessageDisposition.SendAndSaveCopy:
				return "SendAndSaveCopy";
			}
			// Anything else throws ArgumentOutOfRangeException.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
