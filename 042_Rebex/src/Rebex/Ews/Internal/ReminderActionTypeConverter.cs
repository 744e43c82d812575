/*
 * Maps the two ReminderActionType values, Dismiss and Snooze, to the text that Write sends to an
 * XmlWriter and GetName returns. Anything else raises ArgumentOutOfRangeException.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class ReminderActionTypeConverter {

    public static void Write(XmlWriter writer, ReminderActionType value) {
        switch(value) {
        case ReminderActionType.Dismiss:
            writer.WriteValue("Dismiss");
            return;
        case ReminderActionType.Snooze:
            writer.WriteValue("Snooze");
            return;
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    /// <summary>
    /// Returns the same two strings as Write, so a new member has to be added to both switches to
    /// keep them in agreement.
    /// </summary>
    public static String GetName(ReminderActionType value) {
        switch(value) {
        case ReminderActionType.Dismiss:
            return "Dismiss";
        case ReminderActionType.Snooze:
            return "Snooze";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
