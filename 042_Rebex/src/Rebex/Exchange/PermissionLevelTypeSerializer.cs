/*
 * Maps the ten named PermissionLevelType members to their XML text, which Write sends to an
 * XmlWriter and ToXmlString returns. The list matches the CalendarPermissionLevelType mapping
 * minus its two FreeBusy entries, but the enums are separate types, each with its own switches.
 * Both methods here must stay in step, and any value with no case throws
 * ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    /// <summary>
    /// Stateless, so callers use the static members directly.
    /// </summary>
    internal class PermissionLevelTypeSerializer {
        
        public PermissionLevelTypeSerializer() {
        }
        
        /// <summary>
        /// Writes exactly one literal per call at the writer's current position; for example,
        /// PublishingAuthor becomes PublishingAuthor.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, PermissionLevelType value) {
            PermissionLevelType current = value;
            switch (current) {
                case PermissionLevelType.None:
                    writer.WriteValue("None");
                    return;
                case PermissionLevelType.Owner:
                    writer.WriteValue("Owner");
                    return;
                case PermissionLevelType.PublishingEditor:
                    writer.WriteValue("PublishingEditor");
                    return;
                case PermissionLevelType.Editor:
                    writer.WriteValue("Editor");
                    return;
                case PermissionLevelType.PublishingAuthor:
                    writer.WriteValue("PublishingAuthor");
                    return;
                case PermissionLevelType.Author:
                    writer.WriteValue("Author");
                    return;
                // Spelled with a lower-case e, and the literal is emitted as it stands.
                case PermissionLevelType.NoneditingAuthor:
                    writer.WriteValue("NoneditingAuthor");
                    return;
                case PermissionLevelType.Reviewer:
                    writer.WriteValue("Reviewer");
                    return;
                case PermissionLevelType.Contributor:
                    writer.WriteValue("Contributor");
                    return;
                case PermissionLevelType.Custom:
                    writer.WriteValue("Custom");
                    return;
                // Thrown before any write, leaving the writer untouched; the message embeds value
                // as string.Format renders it.
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Returns the string Write would emit for the same member.
        /// </summary>
        public static string ToXmlString(PermissionLevelType value) {
            PermissionLevelType current = value;
            switch (current) {
                case PermissionLevelType.None:
                    return "None";
                case PermissionLevelType.Owner:
                    return "Owner";
                case PermissionLevelType.PublishingEditor:
                    return "PublishingEditor";
                case PermissionLevelType.Editor:
                    return "Editor";
                case PermissionLevelType.PublishingAuthor:
                    return "PublishingAuthor";
                case PermissionLevelType.Author:
                    return "Author";
                case PermissionLevelType.NoneditingAuthor:
                    return "NoneditingAuthor";
                case PermissionLevelType.Reviewer:
                    return "Reviewer";
                case PermissionLevelType.Contributor:
                    return "Contributor";
                case PermissionLevelType.Custom:
                    return "Custom";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
