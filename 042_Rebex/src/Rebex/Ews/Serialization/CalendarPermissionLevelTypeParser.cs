/*
 * Converts a string to the matching CalendarPermissionLevelType member through one static Parse
 * method, a switch over twelve case-sensitive literals. Any text not equal to one of them ends in
 * an InvalidOperationException, including null, the empty string or different casing.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class CalendarPermissionLevelTypeParser
    {
        /// <summary>
        /// For example, "FreeBusyTimeOnly" returns FreeBusyTimeOnly. Both "freebusytimeonly" and "
        /// Owner" with a leading space reach the throw, because the input is neither trimmed nor
        /// case-folded.
        /// </summary>
        public static CalendarPermissionLevelType Parse(string p0) { switch (p0) { case "None": return CalendarPermissionLevelType.None; case "Owner": return CalendarPermissionLevelType.Owner; case "PublishingEditor": return CalendarPermissionLevelType.PublishingEditor; case "Editor": return CalendarPermissionLevelType.Editor; case "PublishingAuthor": return CalendarPermissionLevelType.PublishingAuthor; case "Author": return CalendarPermissionLevelType.Author; case "NoneditingAuthor": return CalendarPermissionLevelType.NoneditingAuthor; case "Reviewer": return CalendarPermissionLevelType.Reviewer; case "Contributor": return CalendarPermissionLevelType.Contributor; case "FreeBusyTimeOnly": return CalendarPermissionLevelType.FreeBusyTimeOnly; case "FreeBusyTimeAndSubjectAndLocation": return CalendarPermissionLevelType.FreeBusyTimeAndSubjectAndLocation; case "Custom": return CalendarPermissionLevelType.Custom; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'CalendarPermissionLevelType\'.", p0)); }
    }
}
