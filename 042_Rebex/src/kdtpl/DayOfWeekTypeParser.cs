/*
 * Converts a day name, or one of the groupings "Day", "Weekday" and "WeekendDay", to a member of
 * sohoy. Ten exact strings are accepted, and anything else raises InvalidOperationException.
 */
using System;

namespace kdtpl
{
	internal class DayOfWeekTypeParser
	{
		public static sohoy Parse(String value)
		{
			// The switch picks a case by the number vwutq.kgglc computes from value. Each case
			// still compares the full string, so a matching number alone never returns a member.
			switch (vwutq.kgglc(value)) {
			case 241744182u:
			{
				if ((value == "Saturday"))
				{
					return sohoy.jhygf;
				}
				break;
			}
			case 895732885u:
			{
				if ((value == "Weekday"))
				{
					return sohoy.aijgn;
				}
				break;
			}
			case 978773849u:
			{
				if ((value == "Monday"))
				{
					return sohoy.pbmnt;
				}
				break;
			}
			case 1055279216u:
			{
				if ((value == "WeekendDay"))
				{
					return sohoy.nemlt;
				}
				break;
			}
			case 1230250653u:
			{
				if ((value == "Day"))
				{
					return sohoy.ceuhb;
				}
				break;
			}
			case 2582335447u:
			{
				if ((value == "Thursday"))
				{
					return sohoy.altrm;
				}
				break;
			}
			case 3154759506u:
			{
				if ((value == "Friday"))
				{
					return sohoy.ofrci;
				}
				break;
			}
			case 3505415673u:
			{
				if ((value == "Sunday"))
				{
					return sohoy.wdzlp;
				}
				break;
			}
			case 3894647671u:
			{
				if ((value == "Wednesday"))
				{
					return sohoy.zpltq;
				}
				break;
			}
			case 4263050160u:
			{
				if ((value == "Tuesday"))
				{
					return sohoy.dousg;
				}
				break;
			}
			default:
			{
				break;
			}
			}
			// Reached for text that is unlisted or cased differently; for example, "saturday"
			// fails the ordinal == check against "Saturday".
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'DayOfWeekType\'.", (object) value));
		}
	}
}
