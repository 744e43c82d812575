/*
 * Maps the lifecycle-state strings "Active", "Closed", "Unlinked" and "PendingDelete" onto vsqvl
 * members by case-sensitive match.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class TeamMailboxLifecycleStateTypeParser
	{
		public static vsqvl Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "Active":
				return vsqvl.vxyoo;
			case "Closed":
				return vsqvl.fhyxx;
			case "Unlinked":
				return vsqvl.hjtuv;
			case "PendingDelete":
				return vsqvl.cuqja;
			// Other states or null throw with the value in the message.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'TeamMailboxLifecycleStateType'.", new object[] { value }));
			}
		}
	}
}
