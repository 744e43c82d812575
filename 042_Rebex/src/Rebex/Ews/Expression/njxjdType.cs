namespace Rebex.Ews.Expression
{
    using System;
    using System.Xml.Serialization;

    [XmlType(Namespace="http://schemas.microsoft.com/exchange/services/2006/types")]
    internal enum NotificationEventTypeType
    {
        /// <summary>
        /// Implicit values follow declaration order, so CopiedEvent is 0 and NewMailEvent is 6.
        /// </summary>
        [XmlEnum("CopiedEvent")]
        CopiedEvent,
        [XmlEnum("CreatedEvent")]
        CreatedEvent,
        [XmlEnum("DeletedEvent")]
        DeletedEvent,
        [XmlEnum("FreeBusyChangedEvent")]
        FreeBusyChangedEvent,
        [XmlEnum("ModifiedEvent")]
        ModifiedEvent,
        [XmlEnum("MovedEvent")]
        MovedEvent,
        [XmlEnum("NewMailEvent")]
        NewMailEvent
    }

    internal class NotificationEventTypeTypeParser
    {
        public static NotificationEventTypeType Parse(string value)
        {
            // FreeBusyChangedEvent is listed last here though it is declared fourth. Order among
            // distinct string cases does not change the result.
            switch (value)
            {
                case "CopiedEvent":
                    return NotificationEventTypeType.CopiedEvent;
                case "CreatedEvent":
                    return NotificationEventTypeType.CreatedEvent;
                case "DeletedEvent":
                    return NotificationEventTypeType.DeletedEvent;
                case "ModifiedEvent":
                    return NotificationEventTypeType.ModifiedEvent;
                case "MovedEvent":
                    return NotificationEventTypeType.MovedEvent;
                case "NewMailEvent":
                    return NotificationEventTypeType.NewMailEvent;
                case "FreeBusyChangedEvent":
                    return NotificationEventTypeType.FreeBusyChangedEvent;
            }
            // Unknown event names throw rather than being skipped.
            throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'NotificationEventTypeType'.", new object[] { value }));
        }
    }
}
