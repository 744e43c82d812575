/*
 * Converts a lifecycle-state string into TeamMailboxLifecycleStateType, accepting only the four
 * listed spellings.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class TeamMailboxLifecycleStateTypeParser
	{
		public static TeamMailboxLifecycleStateType Parse(string value)
		{
			switch (value)
			{
				case "Active":
					return TeamMailboxLifecycleStateType.Active;
				case "Closed":
					return TeamMailboxLifecycleStateType.Closed;
				case "Unlinked":
					return TeamMailboxLifecycleStateType.Unlinked;
				// "PendingDelete" must be written as one word with both capitals, so "Pending
				// Delete" fails.
				case "PendingDelete":
					return TeamMailboxLifecycleStateType.PendingDelete;
				// Other input, or null, throws InvalidOperationException.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'TeamMailboxLifecycleStateType'.", value));
			}
		}
	}
}
