/*
 * Accepts only "FullDetails" and "None" for PermissionReadAccessType. The time-based names
 * accepted by the calendar read-access parser are rejected here with InvalidOperationException.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class PermissionReadAccessTypeParser
	{
		public static PermissionReadAccessType Parse(string value)
		{
			switch (value)
			{
			case "FullDetails":
				return PermissionReadAccessType.FullDetails;
			case "None":
				return PermissionReadAccessType.None;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'PermissionReadAccessType'.", value));
		}
	}
}
