/*
 * Serializes the five ItemsChoiceType3 values to XML text, either by writing through an XmlWriter
 * or by returning a string. The table matches ItemChoiceTypeConverter name for name, but the two
 * enum types are distinct, so each converter accepts only its own type. Values that are not listed
 * throw ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    internal class ItemsChoiceType3Converter {
        public ItemsChoiceType3Converter() {
        }
        /// <summary>
        /// Emits text content only, so the caller must place the writer inside the target element
        /// or attribute first. True writes the literal "True" with a capital letter, which is not
        /// the lowercase form of an XML boolean.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ItemsChoiceType3 value) {
            ItemsChoiceType3 item = value;
            switch (item) {
                case ItemsChoiceType3.AllInternal:
                    writer.WriteValue("AllInternal");
                    return;
                case ItemsChoiceType3.And:
                    writer.WriteValue("And");
                    return;
                case ItemsChoiceType3.RecipientIs:
                    writer.WriteValue("RecipientIs");
                    return;
                case ItemsChoiceType3.SenderDepartments:
                    writer.WriteValue("SenderDepartments");
                    return;
                case ItemsChoiceType3.True:
                    writer.WriteValue("True");
                    return;
                default:
                    // No output is produced for an unlisted value; the exception fires before the
                    // writer is used.
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", (object)value));
            }
        }
        /// <summary>
        /// Holds the same mapping as Write in a separate switch, so an edit to one must be copied
        /// to the other.
        /// </summary>
        public static string ToXmlString(ItemsChoiceType3 value) {
            ItemsChoiceType3 item = value;
            switch (item) {
                case ItemsChoiceType3.AllInternal:
                    return "AllInternal";
                case ItemsChoiceType3.And:
                    return "And";
                case ItemsChoiceType3.RecipientIs:
                    return "RecipientIs";
                case ItemsChoiceType3.SenderDepartments:
                    return "SenderDepartments";
                case ItemsChoiceType3.True:
                    return "True";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", (object)value));
            }
        }
    }
}
