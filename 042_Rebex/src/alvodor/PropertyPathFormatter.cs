/*
 * Maps the ten ahbcn members to colon-prefixed paths: three under attachment, six under recurrence
 * and one under timezone. Write sends the path to an XmlWriter and ToText returns it. Both
 * switches repeat the same pairs and throw for anything else.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace alvodor
{
	internal class PropertyPathFormatter
	{
		/// <summary>
		/// The whole path, prefix and colon included, goes out as a single text value; ahbcn.gyxym,
		/// for example, writes recurrence:Interval.
		/// </summary>
		public static void Write(XmlWriter xw, ahbcn value)
		{
			switch (value)
			{
				case ahbcn.vgxmr:
					xw.WriteValue("attachment:Name");
					break;
				case ahbcn.fjzjs:
					xw.WriteValue("attachment:ContentType");
					break;
				case ahbcn.rkuzc:
					xw.WriteValue("attachment:Content");
					break;
				case ahbcn.znwkk:
					xw.WriteValue("recurrence:Month");
					break;
				case ahbcn.chubz:
					xw.WriteValue("recurrence:DayOfWeekIndex");
					break;
				case ahbcn.mpdfy:
					xw.WriteValue("recurrence:DaysOfWeek");
					break;
				case ahbcn.gowka:
					xw.WriteValue("recurrence:DayOfMonth");
					break;
				case ahbcn.gyxym:
					xw.WriteValue("recurrence:Interval");
					break;
				case ahbcn.wfwlo:
					xw.WriteValue("recurrence:NumberOfOccurrences");
					break;
				case ahbcn.jqyqb:
					xw.WriteValue("timezone:Offset");
					break;
				default:
					// An unlisted ahbcn value, such as an integer cast to the type, throws here
					// without writing anything.
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		/// <summary>
		/// Returns exactly what Write would emit, for callers that need the path as a string rather
		/// than written XML.
		/// </summary>
		public static string ToText(ahbcn value)
		{
			switch (value)
			{
				case ahbcn.vgxmr:
					return "attachment:Name";
				case ahbcn.fjzjs:
					return "attachment:ContentType";
				case ahbcn.rkuzc:
					return "attachment:Content";
				case ahbcn.znwkk:
					return "recurrence:Month";
				case ahbcn.chubz:
					return "recurrence:DayOfWeekIndex";
				case ahbcn.mpdfy:
					return "recurrence:DaysOfWeek";
				case ahbcn.gowka:
					return "recurrence:DayOfMonth";
				case ahbcn.gyxym:
					return "recurrence:Interval";
				case ahbcn.wfwlo:
					return "recurrence:NumberOfOccurrences";
				case ahbcn.jqyqb:
					return "timezone:Offset";
				default:
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
