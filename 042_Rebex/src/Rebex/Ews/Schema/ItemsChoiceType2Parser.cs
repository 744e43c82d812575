/*
 * Accepts the same three names as ItemsChoiceType1Parser plus "ReadFlagChange" and returns
 * ItemsChoiceType2 members. Unmatched input throws InvalidOperationException.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class ItemsChoiceType2Parser
	{
		public static ItemsChoiceType2 Parse(string value)
		{
			switch (value)
			{
			case "Create":
				return ItemsChoiceType2.Create;
			case "Delete":
				return ItemsChoiceType2.Delete;
			case "ReadFlagChange":
				return ItemsChoiceType2.ReadFlagChange;
			case "Update":
				return ItemsChoiceType2.Update;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType2'.", value));
		}
	}
}
