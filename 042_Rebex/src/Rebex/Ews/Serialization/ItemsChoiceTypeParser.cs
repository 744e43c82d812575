/*
 * Maps eight event names to the ItemsChoiceType members of the same name and throws
 * InvalidOperationException for other input. Each literal keeps its "Event" suffix, so
 * "NewMailEvent" is accepted but "NewMail" is not, and matching is case-sensitive.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ItemsChoiceTypeParser
    {
        public static ItemsChoiceType Parse(string p0) { switch (p0) { case "CopiedEvent": return ItemsChoiceType.CopiedEvent; case "CreatedEvent": return ItemsChoiceType.CreatedEvent; case "DeletedEvent": return ItemsChoiceType.DeletedEvent; case "FreeBusyChangedEvent": return ItemsChoiceType.FreeBusyChangedEvent; case "ModifiedEvent": return ItemsChoiceType.ModifiedEvent; case "MovedEvent": return ItemsChoiceType.MovedEvent; case "NewMailEvent": return ItemsChoiceType.NewMailEvent; case "StatusEvent": return ItemsChoiceType.StatusEvent; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ItemsChoiceType\'.", p0)); }
    }
}
