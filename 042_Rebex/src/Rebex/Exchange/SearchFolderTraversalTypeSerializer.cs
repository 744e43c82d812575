/*
 * Converts a SearchFolderTraversalType to its XML text, Shallow or Deep, either onto an XmlWriter
 * or as a returned string, and both methods reject any other value with
 * ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class SearchFolderTraversalTypeSerializer {
        
        public SearchFolderTraversalTypeSerializer() {
        }
        
        /// <summary>
        /// Writes one literal at the writer's current position; a rejected value writes nothing,
        /// because the throw comes first.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, SearchFolderTraversalType value) {
            SearchFolderTraversalType current = value;
            switch (current) {
                case SearchFolderTraversalType.Shallow:
                    writer.WriteValue("Shallow");
                    return;
                case SearchFolderTraversalType.Deep:
                    writer.WriteValue("Deep");
                    return;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Holds the same two-entry mapping as Write, returned as a string.
        /// </summary>
        public static string ToXmlString(SearchFolderTraversalType value) {
            SearchFolderTraversalType current = value;
            switch (current) {
                case SearchFolderTraversalType.Shallow:
                    return "Shallow";
                case SearchFolderTraversalType.Deep:
                    return "Deep";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
