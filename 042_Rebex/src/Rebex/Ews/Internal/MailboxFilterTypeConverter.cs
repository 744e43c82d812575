/*
 * Maps the two MailboxFilterType values, FilterByUser and FilterByDate, to text that Write sends
 * into an XmlWriter and GetName returns.
 */
namespace Rebex.Ews.Internal;

using System;
using System.Xml;

internal class MailboxFilterTypeConverter {

    public static void Write(XmlWriter writer, MailboxFilterType value) {
        switch(value) {
        case MailboxFilterType.FilterByUser:
            writer.WriteValue("FilterByUser");
            return;
        case MailboxFilterType.FilterByDate:
            writer.WriteValue("FilterByDate");
            return;
        }
        // Reached only when the value equals neither case. The exception names the argument
        // "value", and its message template carries the rejected value in the {0} slot.
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

    public static String GetName(MailboxFilterType value) {
        switch(value) {
        case MailboxFilterType.FilterByUser:
            return "FilterByUser";
        case MailboxFilterType.FilterByDate:
            return "FilterByDate";
        }
        throw new ArgumentOutOfRangeException(@"value", StringUtil.Format("Argument value \'{0}\' is out of range of valid values.", value));
    }

}
