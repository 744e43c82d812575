/*
 * Maps the ten PermissionLevel members to XML text, through an XmlWriter or as a returned string.
 * The ten literals are the same as the corresponding ones in CalendarPermissionLevelSerializer.
 * This enum lacks the two free/busy levels that the calendar variant has. Both methods here must
 * list the same members, since each throws ArgumentOutOfRangeException for anything else.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class PermissionLevelSerializer
	{
        /// <summary>
        /// Writes only the literal, so the caller must already have the element or attribute open.
        /// </summary>
        public static void Write(XmlWriter writer, PermissionLevel value)
        {
            switch (value) {
            case PermissionLevel.None:
                writer.WriteValue("None");
                return;
            case PermissionLevel.Owner:
                writer.WriteValue("Owner");
                return;
            case PermissionLevel.PublishingEditor:
                writer.WriteValue("PublishingEditor");
                return;
            case PermissionLevel.Editor:
                writer.WriteValue("Editor");
                return;
            case PermissionLevel.PublishingAuthor:
                writer.WriteValue("PublishingAuthor");
                return;
            case PermissionLevel.Author:
                writer.WriteValue("Author");
                return;
            case PermissionLevel.NoneditingAuthor:
                writer.WriteValue("NoneditingAuthor");
                return;
            case PermissionLevel.Reviewer:
                writer.WriteValue("Reviewer");
                return;
            case PermissionLevel.Contributor:
                writer.WriteValue("Contributor");
                return;
            // Custom is the last listed member. Values beyond it, including the calendar-only
            // free/busy levels if cast across, fall to the default case.
            case PermissionLevel.Custom:
                writer.WriteValue("Custom");
                return;
            default:
                // The exception is raised before any output, so a failing value leaves the
                // writer's content unchanged.
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Must return the same ten literals as Write; a member added to one switch but not the
        /// other would throw in only one path.
        /// </summary>
        public static string ToXmlString(PermissionLevel value)
        {
            switch (value) {
            case PermissionLevel.None:
                return "None";
            case PermissionLevel.Owner:
                return "Owner";
            case PermissionLevel.PublishingEditor:
                return "PublishingEditor";
            case PermissionLevel.Editor:
                return "Editor";
            case PermissionLevel.PublishingAuthor:
                return "PublishingAuthor";
            case PermissionLevel.Author:
                return "Author";
            case PermissionLevel.NoneditingAuthor:
                return "NoneditingAuthor";
            case PermissionLevel.Reviewer:
                return "Reviewer";
            case PermissionLevel.Contributor:
                return "Contributor";
            case PermissionLevel.Custom:
                return "Custom";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
