/*
 * Maps the three PermissionAction members, None, Owned and All, to their XML text. Write sends it
 * into an open XmlWriter node, and ToXmlString returns it. Any other value throws
 * ArgumentOutOfRangeException in both methods, so the two switches must list the same members.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal
{
	internal class PermissionActionSerializer
	{
        public static void Write(XmlWriter writer, PermissionAction value)
        {
            switch (value) {
            case PermissionAction.None:
                writer.WriteValue("None");
                return;
            case PermissionAction.Owned:
                writer.WriteValue("Owned");
                return;
            case PermissionAction.All:
                writer.WriteValue("All");
                return;
            // An unlisted value throws here, and the writer is left untouched.
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string ToXmlString(PermissionAction value)
        {
            switch (value) {
            case PermissionAction.None:
                return "None";
            case PermissionAction.Owned:
                return "Owned";
            case PermissionAction.All:
                return "All";
            default:
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }
	}
}
