/*
 * Maps one of four exact strings, "None", "TimeOnly", "TimeAndSubjectAndLocation" or
 * "FullDetails", to the CalendarPermissionReadAccessType member of the same name. Any other input,
 * null included, makes Parse throw an InvalidOperationException that names the value and the enum
 * type.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class CalendarPermissionReadAccessTypeParser
    {
        public static CalendarPermissionReadAccessType Parse(string p0) { switch (p0) { case "None": return CalendarPermissionReadAccessType.None; case "TimeOnly": return CalendarPermissionReadAccessType.TimeOnly; case "TimeAndSubjectAndLocation": return CalendarPermissionReadAccessType.TimeAndSubjectAndLocation; case "FullDetails": return CalendarPermissionReadAccessType.FullDetails; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'CalendarPermissionReadAccessType\'.", p0)); }
    }
}
