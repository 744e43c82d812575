/*
 * Parses "All", "Current" or "Old" into GetRemindersTypeReminderType by exact match.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class GetRemindersTypeReminderTypeParser
	{
		public static GetRemindersTypeReminderType Parse(string value)
		{
			switch (value)
			{
				case "All":
					return GetRemindersTypeReminderType.All;
				case "Current":
					return GetRemindersTypeReminderType.Current;
				case "Old":
					return GetRemindersTypeReminderType.Old;
				// Unmatched text throws, including lower-case forms and null. The message quotes
				// the input and the enum name.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'GetRemindersTypeReminderType'.", value));
			}
		}
	}
}
