/*
 * Converts an event-name string into the ItemsChoiceType member with the same name, covering eight
 * event kinds. Input outside that set, or differing in case, throws InvalidOperationException.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class ItemsChoiceTypeParser
	{
		public static ItemsChoiceType Parse(string value)
		{
			switch (value)
			{
			// Each accepted string keeps its "Event" suffix, so "Copied" on its own matches
			// nothing.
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
			throw new InvalidOperationException(TextUtil.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType'.", value));
		}
	}
}
