/*
 * Parses the three create-action strings into CreateActionType by exact match.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class CreateActionTypeParser
	{
		public static CreateActionType Parse(string value)
		{
			switch (value)
			{
				case "CreateNew":
					return CreateActionType.CreateNew;
				case "Update":
					return CreateActionType.Update;
				case "UpdateOrCreate":
					return CreateActionType.UpdateOrCreate;
				// "Update" is also accepted by HoldActionTypeParser, but the two parsers are
				// independent. Here any unmatched input, null included, throws.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'CreateActionType'.", value));
			}
		}
	}
}
