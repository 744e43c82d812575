/*
 * Turns each named CalendarPermissionLevelType member into the fixed text that stands for it in
 * XML. Write puts that text straight onto an XmlWriter, and ToXmlString returns it as a string.
 * Both methods hold the same twelve-entry mapping in parallel switches, so adding or renaming a
 * member means editing both together or the two outputs will disagree. Any value with no case,
 * such as a number cast to the enum that equals no listed member, ends in
 * ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    /// <summary>
    /// Holds no fields, and both methods are static, so callers use the type name and never need an
    /// instance.
    /// </summary>
    internal class CalendarPermissionLevelTypeSerializer {
        
        /// <summary>
        /// Empty, because constructing an instance sets up nothing that the static methods read.
        /// </summary>
        public CalendarPermissionLevelTypeSerializer() {
        }
        
        /// <summary>
        /// Writes the member's text with WriteValue into whatever element or attribute the caller
        /// has open on writer; for Owner, the writer receives the string Owner. Each case returns
        /// straight after its single write, so at most one value is emitted per call.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, CalendarPermissionLevelType value) {
            CalendarPermissionLevelType current = value;
            switch (current) {
                case CalendarPermissionLevelType.None:
                    writer.WriteValue("None");
                    return;
                case CalendarPermissionLevelType.Owner:
                    writer.WriteValue("Owner");
                    return;
                case CalendarPermissionLevelType.PublishingEditor:
                    writer.WriteValue("PublishingEditor");
                    return;
                case CalendarPermissionLevelType.Editor:
                    writer.WriteValue("Editor");
                    return;
                case CalendarPermissionLevelType.PublishingAuthor:
                    writer.WriteValue("PublishingAuthor");
                    return;
                case CalendarPermissionLevelType.Author:
                    writer.WriteValue("Author");
                    return;
                // Spelling and case are emitted exactly as written, so NoneditingAuthor keeps its
                // lower-case e, and any change to these literals changes the XML text.
                case CalendarPermissionLevelType.NoneditingAuthor:
                    writer.WriteValue("NoneditingAuthor");
                    return;
                case CalendarPermissionLevelType.Reviewer:
                    writer.WriteValue("Reviewer");
                    return;
                case CalendarPermissionLevelType.Contributor:
                    writer.WriteValue("Contributor");
                    return;
                case CalendarPermissionLevelType.FreeBusyTimeOnly:
                    writer.WriteValue("FreeBusyTimeOnly");
                    return;
                case CalendarPermissionLevelType.FreeBusyTimeAndSubjectAndLocation:
                    writer.WriteValue("FreeBusyTimeAndSubjectAndLocation");
                    return;
                case CalendarPermissionLevelType.Custom:
                    writer.WriteValue("Custom");
                    return;
                // Reached before anything is written, so a rejected value leaves the writer
                // untouched. The message embeds value as string.Format renders it.
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Returns the same text Write would emit, for callers that need the string itself;
        /// FreeBusyTimeOnly yields FreeBusyTimeOnly.
        /// </summary>
        public static string ToXmlString(CalendarPermissionLevelType value) {
            CalendarPermissionLevelType current = value;
            switch (current) {
                case CalendarPermissionLevelType.None:
                    return "None";
                case CalendarPermissionLevelType.Owner:
                    return "Owner";
                case CalendarPermissionLevelType.PublishingEditor:
                    return "PublishingEditor";
                case CalendarPermissionLevelType.Editor:
                    return "Editor";
                case CalendarPermissionLevelType.PublishingAuthor:
                    return "PublishingAuthor";
                case CalendarPermissionLevelType.Author:
                    return "Author";
                case CalendarPermissionLevelType.NoneditingAuthor:
                    return "NoneditingAuthor";
                case CalendarPermissionLevelType.Reviewer:
                    return "Reviewer";
                case CalendarPermissionLevelType.Contributor:
                    return "Contributor";
                case CalendarPermissionLevelType.FreeBusyTimeOnly:
                    return "FreeBusyTimeOnly";
                case CalendarPermissionLevelType.FreeBusyTimeAndSubjectAndLocation:
                    return "FreeBusyTimeAndSubjectAndLocation";
                case CalendarPermissionLevelType.Custom:
                    return "Custom";
                // Mirrors Write's default, so both methods reject exactly the same set of values.
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
