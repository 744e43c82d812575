/*
 * Converts a ConnectionStatusType to its XML text, OK or Closed, either onto an XmlWriter or as a
 * returned string, and both methods throw ArgumentOutOfRangeException for any other value.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class ConnectionStatusTypeSerializer {
        
        public ConnectionStatusTypeSerializer() {
        }
        
        /// <summary>
        /// Writes one value at the writer's current position; nothing is written when the value is
        /// rejected, because the throw comes first.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ConnectionStatusType value) {
            ConnectionStatusType current = value;
            switch (current) {
                case ConnectionStatusType.OK:
                    writer.WriteValue("OK");
                    return;
                case ConnectionStatusType.Closed:
                    writer.WriteValue("Closed");
                    return;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Holds the same mapping as Write in string form, and its switch must list the same
        /// members as Write's.
        /// </summary>
        public static string ToXmlString(ConnectionStatusType value) {
            ConnectionStatusType current = value;
            switch (current) {
                case ConnectionStatusType.OK:
                    return "OK";
                case ConnectionStatusType.Closed:
                    return "Closed";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
