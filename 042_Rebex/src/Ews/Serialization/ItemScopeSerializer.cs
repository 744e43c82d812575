/*
 * Converts ItemScope, NormalItems or NormalAndAssociatedItems, into XML text, written through an
 * XmlWriter or returned as a string, with one mapping repeated in both methods.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class ItemScopeSerializer {
        public static void Write(XmlWriter writer, ItemScope value) {
            ItemScope current;
            current = value;
            // Write only supplies text content, so the caller must have an element or attribute
            // open.
            switch (current)
            {
                case ItemScope.NormalItems:
                    writer.WriteValue("NormalItems");
                    break;
                case ItemScope.NormalAndAssociatedItems:
                    writer.WriteValue("NormalAndAssociatedItems");
                    break;
                // Values outside the two cases throw ArgumentOutOfRangeException, naming value as
                // the bad parameter.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ItemScope) (value))));;
            }
        }

        public static string ToXmlString(ItemScope value) {
            ItemScope current;
            current = value;
            switch (current)
            {
                case ItemScope.NormalItems:
                    return "NormalItems";
                case ItemScope.NormalAndAssociatedItems:
                    return "NormalAndAssociatedItems";
                // Same rule for the string form: there is no fallback spelling.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ItemScope) (value))));;
            }
        }
    }
}
