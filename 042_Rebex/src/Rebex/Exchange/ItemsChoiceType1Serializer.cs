/*
 * Maps the three named ItemsChoiceType1 members, Create, Delete and Update, to their XML text,
 * which Write sends to an XmlWriter and ToXmlString returns; any other value throws
 * ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class ItemsChoiceType1Serializer {
        
        public ItemsChoiceType1Serializer() {
        }
        
        /// <summary>
        /// Writes one literal per call at the writer's current position; a rejected value writes
        /// nothing, because the throw comes before any write.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ItemsChoiceType1 value) {
            ItemsChoiceType1 current = value;
            switch (current) {
                case ItemsChoiceType1.Create:
                    writer.WriteValue("Create");
                    return;
                case ItemsChoiceType1.Delete:
                    writer.WriteValue("Delete");
                    return;
                case ItemsChoiceType1.Update:
                    writer.WriteValue("Update");
                    return;
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Gives the same mapping in string form, and its cases must match Write's.
        /// </summary>
        public static string ToXmlString(ItemsChoiceType1 value) {
            ItemsChoiceType1 current = value;
            switch (current) {
                case ItemsChoiceType1.Create:
                    return "Create";
                case ItemsChoiceType1.Delete:
                    return "Delete";
                case ItemsChoiceType1.Update:
                    return "Update";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
