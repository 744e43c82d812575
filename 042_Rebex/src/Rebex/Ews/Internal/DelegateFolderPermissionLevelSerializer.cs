/*
 * Converts each of the five named DelegateFolderPermissionLevel members to its XML text. Write
 * sends it through an XmlWriter, and ToXmlString returns it as a string. The two switches must
 * stay in step, because each throws ArgumentOutOfRangeException for anything it does not list.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class DelegateFolderPermissionLevelSerializer
	{
        /// <summary>
        /// Writes the literal into the node the caller has already opened; the enum member name is
        /// never passed to the writer.
        /// </summary>
        public static void Write(XmlWriter writer, DelegateFolderPermissionLevel value)
        {
            switch (value) {
            case DelegateFolderPermissionLevel.None:
                writer.WriteValue("None");
                return;
            case DelegateFolderPermissionLevel.Editor:
                writer.WriteValue("Editor");
                return;
            case DelegateFolderPermissionLevel.Reviewer:
                writer.WriteValue("Reviewer");
                return;
            case DelegateFolderPermissionLevel.Author:
                writer.WriteValue("Author");
                return;
            case DelegateFolderPermissionLevel.Custom:
                writer.WriteValue("Custom");
                return;
            default:
                // An unlisted value, such as an integer cast to the enum, throws here before any
                // output is produced.
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the same five literals as Write, with the same exception for anything else.
        /// </summary>
        public static string ToXmlString(DelegateFolderPermissionLevel value)
        {
            switch (value) {
            case DelegateFolderPermissionLevel.None:
                return "None";
            case DelegateFolderPermissionLevel.Editor:
                return "Editor";
            case DelegateFolderPermissionLevel.Reviewer:
                return "Reviewer";
            case DelegateFolderPermissionLevel.Author:
                return "Author";
            case DelegateFolderPermissionLevel.Custom:
                return "Custom";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
