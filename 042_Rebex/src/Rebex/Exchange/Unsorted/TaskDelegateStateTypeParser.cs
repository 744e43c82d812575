/*
 * Parses a task delegation-state string into one of six TaskDelegateStateType members by exact,
 * case-sensitive match.
 */
using System;

namespace Rebex.Exchange.Unsorted
{
	internal class TaskDelegateStateTypeParser
	{
		public static TaskDelegateStateType Parse(string p0)
		{
			switch (p0)
			{
				case "NoMatch":
					return TaskDelegateStateType.NoMatch;
				case "OwnNew":
					return TaskDelegateStateType.OwnNew;
				case "Owned":
					return TaskDelegateStateType.Owned;
				case "Accepted":
					return TaskDelegateStateType.Accepted;
				case "Declined":
					return TaskDelegateStateType.Declined;
				// "Max" is accepted as an ordinary input string and returns the Max member like
				// any other case.
				case "Max":
					return TaskDelegateStateType.Max;
				default:
					throw new InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'TaskDelegateStateType'.", p0));
			}
		}
	}
}
