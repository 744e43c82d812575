/*
 * Parses "Create", "Delete" or "Update" into the ItemsChoiceType1 member of the same name. Any
 * other text, including null, throws InvalidOperationException with the value in its message.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class ItemsChoiceType1Parser
	{
		public static ItemsChoiceType1 Parse(string value)
		{
			switch (value)
			{
			case "Create":
				return ItemsChoiceType1.Create;
			case "Delete":
				return ItemsChoiceType1.Delete;
			case "Update":
				return ItemsChoiceType1.Update;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType1'.", value));
		}
	}
}
