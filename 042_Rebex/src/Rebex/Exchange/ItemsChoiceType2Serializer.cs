/*
 * Maps the four named ItemsChoiceType2 members to XML text, either written to an XmlWriter or
 * returned as a string. Apart from ReadFlagChange, it uses the same literals as the
 * ItemsChoiceType1 mapping, but the two enums are separate types with separate switches.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class ItemsChoiceType2Serializer {
        
        public ItemsChoiceType2Serializer() {
        }
        
        /// <summary>
        /// Writes exactly one value per call; for example, ReadFlagChange becomes the text
        /// ReadFlagChange. A value with no case throws before anything is written.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ItemsChoiceType2 value) {
            ItemsChoiceType2 current = value;
            switch (current) {
                case ItemsChoiceType2.Create:
                    writer.WriteValue("Create");
                    return;
                case ItemsChoiceType2.Delete:
                    writer.WriteValue("Delete");
                    return;
                case ItemsChoiceType2.ReadFlagChange:
                    writer.WriteValue("ReadFlagChange");
                    return;
                case ItemsChoiceType2.Update:
                    writer.WriteValue("Update");
                    return;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Returns what Write would emit and is kept in step with it case for case.
        /// </summary>
        public static string ToXmlString(ItemsChoiceType2 value) {
            ItemsChoiceType2 current = value;
            switch (current) {
                case ItemsChoiceType2.Create:
                    return "Create";
                case ItemsChoiceType2.Delete:
                    return "Delete";
                case ItemsChoiceType2.ReadFlagChange:
                    return "ReadFlagChange";
                case ItemsChoiceType2.Update:
                    return "Update";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
