/*
 * Maps "Calendar" and "Task" to ReminderGroupType members. Any other string, including lower-case
 * forms, throws InvalidOperationException.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class ReminderGroupTypeParser
    {
        public static ReminderGroupType Parse(string p0) { switch (p0) { case "Calendar": return ReminderGroupType.Calendar; case "Task": return ReminderGroupType.Task; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'ReminderGroupType\'.", p0)); }
    }
}
