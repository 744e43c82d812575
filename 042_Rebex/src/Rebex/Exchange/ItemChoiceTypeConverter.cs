/*
 * Maps each of five ItemChoiceType values to its XML text, which is either written through an
 * XmlWriter or returned as a string. The two methods keep separate copies of the mapping, so they
 * have to be edited together. Any other value throws ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange {
    internal class ItemChoiceTypeConverter {
        public ItemChoiceTypeConverter() {
        }
        /// <summary>
        /// Writes the text into whatever element or attribute the caller has already opened; for
        /// example, ItemChoiceType.And writes "And".
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ItemChoiceType value) {
            ItemChoiceType item = value;
            switch (item) {
                case ItemChoiceType.AllInternal:
                    writer.WriteValue("AllInternal");
                    return;
                case ItemChoiceType.And:
                    writer.WriteValue("And");
                    return;
                case ItemChoiceType.RecipientIs:
                    writer.WriteValue("RecipientIs");
                    return;
                case ItemChoiceType.SenderDepartments:
                    writer.WriteValue("SenderDepartments");
                    return;
                case ItemChoiceType.True:
                    writer.WriteValue("True");
                    return;
                default:
                    // An undefined value shows up as its number in the exception message, and
                    // nothing is written to the writer.
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", (object)value));
            }
        }
        /// <summary>
        /// Returns exactly the strings that Write emits, for the same five names.
        /// ItemsChoiceType3Converter returns identical text for members with the same name.
        /// </summary>
        public static string ToXmlString(ItemChoiceType value) {
            ItemChoiceType item = value;
            switch (item) {
                case ItemChoiceType.AllInternal:
                    return "AllInternal";
                case ItemChoiceType.And:
                    return "And";
                case ItemChoiceType.RecipientIs:
                    return "RecipientIs";
                case ItemChoiceType.SenderDepartments:
                    return "SenderDepartments";
                case ItemChoiceType.True:
                    return "True";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", (object)value));
            }
        }
    }
}
