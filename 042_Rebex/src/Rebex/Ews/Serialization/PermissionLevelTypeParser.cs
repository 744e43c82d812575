/*
 * Maps ten permission level names to the PermissionLevelType members of the same name and throws
 * InvalidOperationException for any other input.
 */
using System;
using System.Xml.Serialization;

namespace Rebex.Ews.Serialization
{
    internal class PermissionLevelTypeParser
    {
        /// <summary>
        /// The cases are those of CalendarPermissionLevelTypeParser minus "FreeBusyTimeOnly" and
        /// "FreeBusyTimeAndSubjectAndLocation". Those two strings therefore throw here even though
        /// the calendar parser accepts them.
        /// </summary>
        public static PermissionLevelType Parse(string p0) { switch (p0) { case "None": return PermissionLevelType.None; case "Owner": return PermissionLevelType.Owner; case "PublishingEditor": return PermissionLevelType.PublishingEditor; case "Editor": return PermissionLevelType.Editor; case "PublishingAuthor": return PermissionLevelType.PublishingAuthor; case "Author": return PermissionLevelType.Author; case "NoneditingAuthor": return PermissionLevelType.NoneditingAuthor; case "Reviewer": return PermissionLevelType.Reviewer; case "Contributor": return PermissionLevelType.Contributor; case "Custom": return PermissionLevelType.Custom; } throw new System.InvalidOperationException(StringFormatter.Format("Could not parse string enum value \'{0}\' to enum type \'PermissionLevelType\'.", p0)); }
    }
}
