/*
 * Maps a condition-choice string onto ItemChoiceType by exact name, accepting five names and
 * throwing InvalidOperationException for anything else.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class ItemChoiceTypeParser
	{
		public static ItemChoiceType Parse(string value)
		{
			switch (value)
			{
			case "AllInternal":
				return ItemChoiceType.AllInternal;
			case "And":
				return ItemChoiceType.And;
			case "RecipientIs":
				return ItemChoiceType.RecipientIs;
			case "SenderDepartments":
				return ItemChoiceType.SenderDepartments;
			// "True" is compared as text, so a lower-case "true" is rejected.
			case "True":
				return ItemChoiceType.True;
			}
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'ItemChoiceType'.", value));
		}
	}
}
