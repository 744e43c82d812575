/*
 * Maps "Create", "Delete" or "Update" to the ItemsChoiceType1 member with that name. Any other
 * string, including null or empty, throws InvalidOperationException.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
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
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType1'.", new object[]
			{
				value
			}));
		}
	}
}
