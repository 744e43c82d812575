/*
 * Maps the six named IdFormatType members to their XML text, which Write sends to an XmlWriter and
 * ToXmlString returns. The switches in both methods list the same members and literals and must be
 * changed together. Any other value throws ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class IdFormatTypeSerializer {
        
        public IdFormatTypeSerializer() {
        }
        
        /// <summary>
        /// Writes one value per call at the writer's current position; for example, HexEntryId
        /// becomes the text HexEntryId, with its exact case kept.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, IdFormatType value) {
            IdFormatType current = value;
            switch (current) {
                case IdFormatType.EwsLegacyId:
                    writer.WriteValue("EwsLegacyId");
                    return;
                case IdFormatType.EwsId:
                    writer.WriteValue("EwsId");
                    return;
                case IdFormatType.EntryId:
                    writer.WriteValue("EntryId");
                    return;
                case IdFormatType.HexEntryId:
                    writer.WriteValue("HexEntryId");
                    return;
                case IdFormatType.StoreId:
                    writer.WriteValue("StoreId");
                    return;
                case IdFormatType.OwaId:
                    writer.WriteValue("OwaId");
                    return;
                // Thrown before any output, leaving the writer unchanged; the message shows value
                // as string.Format renders it.
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Returns the text Write would emit for the same member, so its list must match Write's.
        /// </summary>
        public static string ToXmlString(IdFormatType value) {
            IdFormatType current = value;
            switch (current) {
                case IdFormatType.EwsLegacyId:
                    return "EwsLegacyId";
                case IdFormatType.EwsId:
                    return "EwsId";
                case IdFormatType.EntryId:
                    return "EntryId";
                case IdFormatType.HexEntryId:
                    return "HexEntryId";
                case IdFormatType.StoreId:
                    return "StoreId";
                case IdFormatType.OwaId:
                    return "OwaId";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
