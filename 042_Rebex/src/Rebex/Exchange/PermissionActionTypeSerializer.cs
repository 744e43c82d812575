/*
 * Maps the three named PermissionActionType members, None, Owned and All, to their XML text, which
 * Write sends to an XmlWriter and ToXmlString returns; other values throw
 * ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class PermissionActionTypeSerializer {
        
        public PermissionActionTypeSerializer() {
        }
        
        /// <summary>
        /// Writes one literal per call at the writer's current position; nothing is written when
        /// the value is rejected.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, PermissionActionType value) {
            PermissionActionType current = value;
            switch (current) {
                case PermissionActionType.None:
                    writer.WriteValue("None");
                    return;
                case PermissionActionType.Owned:
                    writer.WriteValue("Owned");
                    return;
                case PermissionActionType.All:
                    writer.WriteValue("All");
                    return;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Returns the text Write would emit, and both switches must list the same members.
        /// </summary>
        public static string ToXmlString(PermissionActionType value) {
            PermissionActionType current = value;
            switch (current) {
                case PermissionActionType.None:
                    return "None";
                case PermissionActionType.Owned:
                    return "Owned";
                case PermissionActionType.All:
                    return "All";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
