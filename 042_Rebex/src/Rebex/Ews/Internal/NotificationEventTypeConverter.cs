/*
 * Converts the seven NotificationEventType values into their text names. Write puts the text into
 * an XmlWriter at its current position, and GetName returns the same strings where no writer is
 * involved. Both methods keep the same seven cases in the same order and fall back to
 * ArgumentOutOfRangeException for a value that matches none.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class NotificationEventTypeConverter {

    public static void Write(XmlWriter writer, NotificationEventType value) {
        switch(value) {
        case NotificationEventType.CopiedEvent:
            writer.WriteValue("CopiedEvent");
            return;
        case NotificationEventType.CreatedEvent:
            writer.WriteValue("CreatedEvent");
            return;
        case NotificationEventType.DeletedEvent:
            writer.WriteValue("DeletedEvent");
            return;
        case NotificationEventType.ModifiedEvent:
            writer.WriteValue("ModifiedEvent");
            return;
        case NotificationEventType.MovedEvent:
            writer.WriteValue("MovedEvent");
            return;
        case NotificationEventType.NewMailEvent:
            writer.WriteValue("NewMailEvent");
            return;
        // FreeBusyChangedEvent sits last, and that position changes nothing, since each label is a
        // distinct constant and order within the switch does not affect any result.
        case NotificationEventType.FreeBusyChangedEvent:
            writer.WriteValue("FreeBusyChangedEvent");
            return;
        }
        // Nothing has been written when this runs, so the writer's output is left as it was before
        // the call.
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(NotificationEventType value) {
        switch(value) {
        case NotificationEventType.CopiedEvent:
            return "CopiedEvent";
        case NotificationEventType.CreatedEvent:
            return "CreatedEvent";
        case NotificationEventType.DeletedEvent:
            return "DeletedEvent";
        case NotificationEventType.ModifiedEvent:
            return "ModifiedEvent";
        case NotificationEventType.MovedEvent:
            return "MovedEvent";
        case NotificationEventType.NewMailEvent:
            return "NewMailEvent";
        case NotificationEventType.FreeBusyChangedEvent:
            return "FreeBusyChangedEvent";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
