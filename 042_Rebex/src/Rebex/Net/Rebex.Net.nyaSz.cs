/*
 * Turns each of the five listed CalendarItemUpdateOperation members into text identical to its
 * name, either streamed into an XmlWriter or returned as a string. The two switches are parallel
 * copies with no shared table, so their spellings must be kept matching by hand.
 */
using System;
using System.Xml;

namespace Rebex.Net
{
	/// <summary>
	/// Converts CalendarItemUpdateOperation enumeration values to their protocol text.
	/// </summary>
	internal class CalendarItemUpdateOperationConverter
	{
		public static void Write(XmlWriter writer, CalendarItemUpdateOperation value)
		{
			switch (value)
			{
				case CalendarItemUpdateOperation.SendToNone: writer.WriteValue("SendToNone"); break;
				case CalendarItemUpdateOperation.SendOnlyToAll: writer.WriteValue("SendOnlyToAll"); break;
				case CalendarItemUpdateOperation.SendOnlyToChanged: writer.WriteValue("SendOnlyToChanged"); break;
				// Combined operations are spelled as one run-together word, so
				// SendToAllAndSaveCopy is written as "SendToAllAndSaveCopy" with no separator.
				case CalendarItemUpdateOperation.SendToAllAndSaveCopy: writer.WriteValue("SendToAllAndSaveCopy"); break;
				case CalendarItemUpdateOperation.SendToChangedAndSaveCopy: writer.WriteValue("SendToChangedAndSaveCopy"); break;
				default: throw new ArgumentOutOfRangeException("value", Messages.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		public static string ToXmlString(CalendarItemUpdateOperation value)
		{
			switch (value)
			{
				case CalendarItemUpdateOperation.SendToNone: return "SendToNone";
				case CalendarItemUpdateOperation.SendOnlyToAll: return "SendOnlyToAll";
				case CalendarItemUpdateOperation.SendOnlyToChanged: return "SendOnlyToChanged";
				case CalendarItemUpdateOperation.SendToAllAndSaveCopy: return "SendToAllAndSaveCopy";
				case CalendarItemUpdateOperation.SendToChangedAndSaveCopy: return "SendToChangedAndSaveCopy";
				// Any value outside the five cases, such as an integer cast to the enum, throws
				// rather than returning null or an empty string.
				default: throw new ArgumentOutOfRangeException("value", Messages.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
