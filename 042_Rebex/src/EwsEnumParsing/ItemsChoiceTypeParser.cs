/*
 * Maps eight event names, such as "NewMailEvent" or "StatusEvent", to ItemsChoiceType members by
 * exact, case-sensitive comparison. Unmatched input throws InvalidOperationException instead of
 * returning a default.
 */
using EwsSchema;
using System;

namespace EwsEnumParsing
{
	internal class ItemsChoiceTypeParser
	{
		public static ItemsChoiceType Parse(string value)
		{
			switch (value)
			{
				// Each case returns at once and the names are distinct, so the order of the cases
				// does not change the result.
				case "CopiedEvent":
					return ItemsChoiceType.CopiedEvent;
				case "CreatedEvent":
					return ItemsChoiceType.CreatedEvent;
				case "DeletedEvent":
					return ItemsChoiceType.DeletedEvent;
				case "FreeBusyChangedEvent":
					return ItemsChoiceType.FreeBusyChangedEvent;
				case "ModifiedEvent":
					return ItemsChoiceType.ModifiedEvent;
				case "MovedEvent":
					return ItemsChoiceType.MovedEvent;
				case "NewMailEvent":
					return ItemsChoiceType.NewMailEvent;
				case "StatusEvent":
					return ItemsChoiceType.StatusEvent;
			}
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType'.", new object[]
			{
				value
			}));
		}
	}
}
