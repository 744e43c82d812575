/*
 * Turns a MessageDisposition into text matching its member name and either writes it to an
 * XmlWriter or returns it as a string; for instance SendAndSaveCopy yields "SendAndSaveCopy".
 */
using System;
using System.Xml;

namespace Rebex.Net
{
	/// <summary>
	/// Converts MessageDisposition enumeration values to their protocol text.
	/// </summary>
	internal class MessageDispositionConverter
	{
		/// <summary>
		/// WriteValue puts the text at the writer's current position, so the caller must already
		/// have opened the element or attribute that should hold it.
		/// </summary>
		public static void Write(XmlWriter writer, MessageDisposition value)
		{
			switch (value)
			{
				case MessageDisposition.SaveOnly: writer.WriteValue("SaveOnly"); break;
				case MessageDisposition.SendOnly: writer.WriteValue("SendOnly"); break;
				case MessageDisposition.SendAndSaveCopy: writer.WriteValue("SendAndSaveCopy"); break;
				default: throw new ArgumentOutOfRangeException("value", Messages.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		public static string ToXmlString(MessageDisposition value)
		{
			switch (value)
			{
				case MessageDisposition.SaveOnly: return "SaveOnly";
				case MessageDisposition.SendOnly: return "SendOnly";
				case MessageDisposition.SendAndSaveCopy: return "SendAndSaveCopy";
				default: throw new ArgumentOutOfRangeException("value", Messages.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
