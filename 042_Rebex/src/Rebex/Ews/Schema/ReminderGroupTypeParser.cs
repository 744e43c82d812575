/*
 * Maps "Calendar" or "Task" to ReminderGroupType by an exact, case-sensitive comparison and throws
 * InvalidOperationException naming the value for any other input.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class ReminderGroupTypeParser
	{
		public static ReminderGroupType Parse(string value)
		{
			switch (value)
			{
			case "Calendar":
				return ReminderGroupType.Calendar;
			case "Task":
				return ReminderGroupType.Task;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'ReminderGroupType'.", value));
		}
	}
}
