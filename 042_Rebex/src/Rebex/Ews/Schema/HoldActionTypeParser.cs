/*
 * Converts "Create", "Update" or "Remove" into HoldActionType with a case-sensitive string switch.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class HoldActionTypeParser
	{
		public static HoldActionType Parse(string value)
		{
			switch (value)
			{
				case "Create":
					return HoldActionType.Create;
				case "Update":
					return HoldActionType.Update;
				case "Remove":
					return HoldActionType.Remove;
				// Anything else, null included, throws InvalidOperationException instead of
				// returning a default.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'HoldActionType'.", value));
			}
		}
	}
}
