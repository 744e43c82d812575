/*
 * Converts the five named DelegateFolderPermissionLevelType members to XML text, either onto an
 * XmlWriter or as a returned string. The two methods hold parallel switches with the same
 * literals, and they reject every other value with ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class DelegateFolderPermissionLevelTypeSerializer {
        
        public DelegateFolderPermissionLevelTypeSerializer() {
        }
        
        /// <summary>
        /// Writes exactly one value wherever the caller has positioned the writer, then returns;
        /// for example, Reviewer becomes the text Reviewer.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, DelegateFolderPermissionLevelType value) {
            DelegateFolderPermissionLevelType current = value;
            switch (current) {
                case DelegateFolderPermissionLevelType.None:
                    writer.WriteValue("None");
                    return;
                case DelegateFolderPermissionLevelType.Editor:
                    writer.WriteValue("Editor");
                    return;
                case DelegateFolderPermissionLevelType.Reviewer:
                    writer.WriteValue("Reviewer");
                    return;
                case DelegateFolderPermissionLevelType.Author:
                    writer.WriteValue("Author");
                    return;
                case DelegateFolderPermissionLevelType.Custom:
                    writer.WriteValue("Custom");
                    return;
                // Thrown before any write, so an unhandled value leaves the writer untouched; the
                // message includes value as string.Format renders it.
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Returns the text Write would emit for the same member, and this list must match Write's
        /// case for case.
        /// </summary>
        public static string ToXmlString(DelegateFolderPermissionLevelType value) {
            DelegateFolderPermissionLevelType current = value;
            switch (current) {
                case DelegateFolderPermissionLevelType.None:
                    return "None";
                case DelegateFolderPermissionLevelType.Editor:
                    return "Editor";
                case DelegateFolderPermissionLevelType.Reviewer:
                    return "Reviewer";
                case DelegateFolderPermissionLevelType.Author:
                    return "Author";
                case DelegateFolderPermissionLevelType.Custom:
                    return "Custom";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
