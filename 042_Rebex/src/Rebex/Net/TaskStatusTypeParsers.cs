/*
 * Converts NotStarted, InProgress, Completed, WaitingOnOthers or Deferred to TaskStatusType using
 * exact, case-sensitive comparisons.
 */
using System;

namespace Rebex.Net
{
	internal class TaskStatusTypeParsers
	{
		public static TaskStatusType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				if (key == "NotStarted")
				{
					return TaskStatusType.NotStarted;
				}
				else if (key == "InProgress")
				{
					return TaskStatusType.InProgress;
				}
				else if (key == "Completed")
				{
					return TaskStatusType.Completed;
				}
				else if (key == "WaitingOnOthers")
				{
					return TaskStatusType.WaitingOnOthers;
				}
				else if (key == "Deferred")
				{
					return TaskStatusType.Deferred;
				}
			}

			// A value such as "Not Started", with a space, matches no branch and is reported here
			// in the exception text.
			var format = "Could not parse string enum value '{0}' to enum type 'TaskStatusType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
