/*
 * Converts a task-status string into one of five TaskStatusType members by comparing the whole
 * string ordinally.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class TaskStatusTypeParser
	{
		public static TaskStatusType Parse(string p0)
		{
			switch (p0)
			{
				case "NotStarted":
					return TaskStatusType.NotStarted;
				case "InProgress":
					return TaskStatusType.InProgress;
				// Here the accepted text is "Completed", so "Complete", which the flag-status
				// parser accepts, throws in this method.
				case "Completed":
					return TaskStatusType.Completed;
				case "WaitingOnOthers":
					return TaskStatusType.WaitingOnOthers;
				case "Deferred":
					return TaskStatusType.Deferred;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'TaskStatusType'.", p0));
			}
		}
	}
}
