/*
 * Maps ten kduzg values to colon-separated field strings in three groups: three under attachment:,
 * six under recurrence: and one under timezone:. Write puts the string into an XmlWriter and
 * ToXmlString returns it, using identical tables that must be changed together. Any other value
 * throws ArgumentOutOfRangeException from both methods.
 */
using System.Xml;

namespace sfpmj
{
	internal class ExtraFieldUriSerializer
	{
		/// <summary>
		/// Emits the field string through WriteValue into the element or attribute the caller has
		/// open. For example, kduzg.ktnuv writes recurrence:NumberOfOccurrences. The writer is
		/// touched only after a case matches.
		/// </summary>
		public static void Write(XmlWriter writer, kduzg value)
		{
			switch (value)
			{

				case kduzg.jshcm:
				{
					writer.WriteValue("attachment:Name");
					break;
				}

				case kduzg.excbd:
				{
					writer.WriteValue("attachment:ContentType");
					break;
				}

				case kduzg.rxljd:
				{
					writer.WriteValue("attachment:Content");
					break;
				}

				case kduzg.uymgm:
				{
					// The six recurrence: entries begin here. Their prefix is part of each
					// literal, not built from a shared constant, so a prefix change means editing
					// every one of them in both methods.
					writer.WriteValue("recurrence:Month");
					break;
				}

				case kduzg.ofrwq:
				{
					writer.WriteValue("recurrence:DayOfWeekIndex");
					break;
				}

				case kduzg.fabpa:
				{
					writer.WriteValue("recurrence:DaysOfWeek");
					break;
				}

				case kduzg.jmjzm:
				{
					writer.WriteValue("recurrence:DayOfMonth");
					break;
				}

				case kduzg.xqlig:
				{
					writer.WriteValue("recurrence:Interval");
					break;
				}

				case kduzg.ktnuv:
				{
					writer.WriteValue("recurrence:NumberOfOccurrences");
					break;
				}

				case kduzg.wmcep:
				{
					writer.WriteValue("timezone:Offset");
					break;
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}

		/// <summary>
		/// Returns the string Write would emit. For example, kduzg.wmcep gives timezone:Offset, the
		/// only entry with that prefix.
		/// </summary>
		public static string ToXmlString(kduzg value)
		{
			switch (value)
			{

				case kduzg.jshcm:
				{
					return ("attachment:Name");
				}

				case kduzg.excbd:
				{
					return ("attachment:ContentType");
				}

				case kduzg.rxljd:
				{
					return ("attachment:Content");
				}

				case kduzg.uymgm:
				{
					return ("recurrence:Month");
				}

				case kduzg.ofrwq:
				{
					return ("recurrence:DayOfWeekIndex");
				}

				case kduzg.fabpa:
				{
					return ("recurrence:DaysOfWeek");
				}

				case kduzg.jmjzm:
				{
					return ("recurrence:DayOfMonth");
				}

				case kduzg.xqlig:
				{
					return ("recurrence:Interval");
				}

				case kduzg.ktnuv:
				{
					return ("recurrence:NumberOfOccurrences");
				}

				case kduzg.wmcep:
				{
					return ("timezone:Offset");
				}

				default:
				{
					throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo(("Argument value \'{0}\' is out of range of valid values."), new object[] {value})
					);
				}
				}
		}
	}
}
