/*
 * Maps "All", "None" or "Owned" to PermissionActionType. The switch is case-sensitive, and any
 * other input, including null, ends in InvalidOperationException.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class PermissionActionTypeParser
	{
		public static PermissionActionType Parse(string value)
		{
			switch (value)
			{
			case "All":
				return PermissionActionType.All;
			case "None":
				return PermissionActionType.None;
			case "Owned":
				return PermissionActionType.Owned;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'PermissionActionType'.", value));
		}
	}
}
