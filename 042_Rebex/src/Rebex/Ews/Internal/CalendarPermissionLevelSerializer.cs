/*
 * Maps each named CalendarPermissionLevel member to its XML text in two ways. Write puts the text
 * into the node the XmlWriter has open, and ToXmlString returns the same text as a string. Both
 * switches list the same twelve members with identical spellings. A member added to the enum has
 * to be added to both switches, or it will throw in whichever one lacks it.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Has no fields, and both methods are static, so the result depends only on the arguments and
	/// no setup or call order is needed.
	/// </summary>
	internal class CalendarPermissionLevelSerializer
	{
        /// <summary>
        /// Sends the chosen literal to the writer as the content of whatever element or attribute
        /// is currently open, so the caller must start that node before the call and close it
        /// afterward.
        /// </summary>
        public static void Write(XmlWriter writer, CalendarPermissionLevel value)
        {
            switch (value) {
            case CalendarPermissionLevel.None:
                writer.WriteValue("None");
                return;
            case CalendarPermissionLevel.Owner:
                writer.WriteValue("Owner");
                return;
            case CalendarPermissionLevel.PublishingEditor:
                writer.WriteValue("PublishingEditor");
                return;
            case CalendarPermissionLevel.Editor:
                writer.WriteValue("Editor");
                return;
            case CalendarPermissionLevel.PublishingAuthor:
                writer.WriteValue("PublishingAuthor");
                return;
            case CalendarPermissionLevel.Author:
                writer.WriteValue("Author");
                return;
            case CalendarPermissionLevel.NoneditingAuthor:
                writer.WriteValue("NoneditingAuthor");
                return;
            case CalendarPermissionLevel.Reviewer:
                writer.WriteValue("Reviewer");
                return;
            case CalendarPermissionLevel.Contributor:
                writer.WriteValue("Contributor");
                return;
            case CalendarPermissionLevel.FreeBusyTimeOnly:
                writer.WriteValue("FreeBusyTimeOnly");
                return;
            // These two free/busy levels appear only in this calendar variant;
            // PermissionLevelSerializer has no case for them and would throw on an equivalent
            // value.
            case CalendarPermissionLevel.FreeBusyTimeAndSubjectAndLocation:
                writer.WriteValue("FreeBusyTimeAndSubjectAndLocation");
                return;
            case CalendarPermissionLevel.Custom:
                writer.WriteValue("Custom");
                return;
            default:
                // Reached by any value that matches none of the twelve cases, such as an integer
                // cast to the enum. The throw happens before anything is written, and the message
                // includes the offending value.
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns exactly the literal Write would emit, without touching any writer, and applies
        /// the same out-of-range rule.
        /// </summary>
        public static string ToXmlString(CalendarPermissionLevel value)
        {
            switch (value) {
            case CalendarPermissionLevel.None:
                return "None";
            case CalendarPermissionLevel.Owner:
                return "Owner";
            case CalendarPermissionLevel.PublishingEditor:
                return "PublishingEditor";
            case CalendarPermissionLevel.Editor:
                return "Editor";
            case CalendarPermissionLevel.PublishingAuthor:
                return "PublishingAuthor";
            case CalendarPermissionLevel.Author:
                return "Author";
            case CalendarPermissionLevel.NoneditingAuthor:
                return "NoneditingAuthor";
            case CalendarPermissionLevel.Reviewer:
                return "Reviewer";
            case CalendarPermissionLevel.Contributor:
                return "Contributor";
            case CalendarPermissionLevel.FreeBusyTimeOnly:
                return "FreeBusyTimeOnly";
            case CalendarPermissionLevel.FreeBusyTimeAndSubjectAndLocation:
                return "FreeBusyTimeAndSubjectAndLocation";
            case CalendarPermissionLevel.Custom:
                return "Custom";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
