/*
 * Parses six task delegation state names into TaskDelegateStateType, checking them in order and
 * returning on the first exact match.
 */
using System;

namespace Rebex.Net
{
	internal class TaskDelegateStateTypeParsers
	{
		public static TaskDelegateStateType Parse(string value)
		{
			{
				var text = value;
				var key = text;

				if (key == "NoMatch")
				{
					return TaskDelegateStateType.NoMatch;
				}
				else if (key == "OwnNew")
				{
					return TaskDelegateStateType.OwnNew;
				}
				else if (key == "Owned")
				{
					return TaskDelegateStateType.Owned;
				}
				else if (key == "Accepted")
				{
					return TaskDelegateStateType.Accepted;
				}
				else if (key == "Declined")
				{
					return TaskDelegateStateType.Declined;
				}
				else if (key == "Max")
				{
					return TaskDelegateStateType.Max;
				}
			}

			// Case matters: "owned" does not match "Owned", so it reaches this exception, as do
			// any unlisted text and null.
			var format = "Could not parse string enum value '{0}' to enum type 'TaskDelegateStateType'.";
			var args = new object[1];
			args[0] = value;
			throw new InvalidOperationException(StringResources.ExInvariant(format, args));
		}
	}
}
