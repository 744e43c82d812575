/*
 * Converts a PermissionReadAccessType to its XML text, either onto an XmlWriter or as a returned
 * string. Only None and FullDetails are handled, and any other value throws
 * ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class PermissionReadAccessTypeSerializer {
        
        public PermissionReadAccessTypeSerializer() {
        }
        
        /// <summary>
        /// Writes one literal at the writer's current position; rejected values write nothing.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, PermissionReadAccessType value) {
            PermissionReadAccessType current = value;
            switch (current) {
                case PermissionReadAccessType.None:
                    writer.WriteValue("None");
                    return;
                case PermissionReadAccessType.FullDetails:
                    writer.WriteValue("FullDetails");
                    return;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Holds the same two-entry mapping as Write, returned as a string.
        /// </summary>
        public static string ToXmlString(PermissionReadAccessType value) {
            PermissionReadAccessType current = value;
            switch (current) {
                case PermissionReadAccessType.None:
                    return "None";
                case PermissionReadAccessType.FullDetails:
                    return "FullDetails";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
