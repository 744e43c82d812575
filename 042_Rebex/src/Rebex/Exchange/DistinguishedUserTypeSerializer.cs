/*
 * Converts a DistinguishedUserType to its XML text, Default or Anonymous, written to an XmlWriter
 * or returned as a string, and both methods throw ArgumentOutOfRangeException for any other value.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class DistinguishedUserTypeSerializer {
        
        public DistinguishedUserTypeSerializer() {
        }
        
        /// <summary>
        /// Writes one value at the writer's current position; a rejected value writes nothing,
        /// because the throw comes first.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, DistinguishedUserType value) {
            DistinguishedUserType current = value;
            switch (current) {
                case DistinguishedUserType.Default:
                    writer.WriteValue("Default");
                    return;
                case DistinguishedUserType.Anonymous:
                    writer.WriteValue("Anonymous");
                    return;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Holds the same two-entry mapping as Write, returned rather than written.
        /// </summary>
        public static string ToXmlString(DistinguishedUserType value) {
            DistinguishedUserType current = value;
            switch (current) {
                case DistinguishedUserType.Default:
                    return "Default";
                case DistinguishedUserType.Anonymous:
                    return "Anonymous";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
