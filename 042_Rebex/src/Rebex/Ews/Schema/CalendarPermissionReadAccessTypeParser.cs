/*
 * Turns one of four exact strings into the matching CalendarPermissionReadAccessType member and
 * throws InvalidOperationException for anything else, including null.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class CalendarPermissionReadAccessTypeParser
	{
		public static CalendarPermissionReadAccessType Parse(string value)
		{
			switch (value)
			{
			case "FullDetails":
				return CalendarPermissionReadAccessType.FullDetails;
			case "None":
				return CalendarPermissionReadAccessType.None;
			case "TimeAndSubjectAndLocation":
				return CalendarPermissionReadAccessType.TimeAndSubjectAndLocation;
			case "TimeOnly":
				return CalendarPermissionReadAccessType.TimeOnly;
			}
			// The message quotes the rejected text, so the failing input can be seen in the
			// exception.
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'CalendarPermissionReadAccessType'.", value));
		}
	}
}
