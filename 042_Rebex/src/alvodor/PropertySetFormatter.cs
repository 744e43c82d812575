/*
 * Maps the ten hweyj members to set names such as Meeting, Common or PublicStrings. Write puts the
 * name into XML through the given writer and ToText returns it. Both throw
 * ArgumentOutOfRangeException for any value outside the ten.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace alvodor
{
	internal class PropertySetFormatter
	{
		/// <summary>
		/// hweyj.hzipe, for example, writes PublicStrings as text on the writer's current node.
		/// </summary>
		public static void Write(XmlWriter xw, hweyj value)
		{
			switch (value)
			{
				case hweyj.aoyfp:
					xw.WriteValue("Meeting");
					break;
				case hweyj.qtkug:
					xw.WriteValue("Appointment");
					break;
				case hweyj.umqyb:
					xw.WriteValue("Common");
					break;
				case hweyj.hzipe:
					xw.WriteValue("PublicStrings");
					break;
				case hweyj.klkwu:
					xw.WriteValue("Address");
					break;
				case hweyj.ylpvf:
					xw.WriteValue("InternetHeaders");
					break;
				case hweyj.zshul:
					xw.WriteValue("CalendarAssistant");
					break;
				case hweyj.phnid:
					xw.WriteValue("UnifiedMessaging");
					break;
				case hweyj.kllbw:
					xw.WriteValue("Task");
					break;
				case hweyj.zfdtt:
					xw.WriteValue("Sharing");
					break;
				default:
					// The rejected value is passed along with the message template, and the writer
					// is left untouched.
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		/// <summary>
		/// Keeps the same ten pairs as Write, so a change to one switch needs the same change in
		/// the other.
		/// </summary>
		public static string ToText(hweyj value)
		{
			switch (value)
			{
				case hweyj.aoyfp:
					return "Meeting";
				case hweyj.qtkug:
					return "Appointment";
				case hweyj.umqyb:
					return "Common";
				case hweyj.hzipe:
					return "PublicStrings";
				case hweyj.klkwu:
					return "Address";
				case hweyj.ylpvf:
					return "InternetHeaders";
				case hweyj.zshul:
					return "CalendarAssistant";
				case hweyj.phnid:
					return "UnifiedMessaging";
				case hweyj.kllbw:
					return "Task";
				case hweyj.zfdtt:
					return "Sharing";
				default:
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
