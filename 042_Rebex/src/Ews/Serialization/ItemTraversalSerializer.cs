/*
 * Turns an ItemTraversal into the XML text Shallow, SoftDeleted or Associated, either written to
 * an XmlWriter or returned; the two switches must stay identical.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class ItemTraversalSerializer {
        public static void Write(XmlWriter writer, ItemTraversal value) {
            // Each case returns right after writing, so one call emits exactly one token.
            switch (value) {
                case ItemTraversal.Shallow:
                    writer.WriteValue("Shallow");
                    return;
                case ItemTraversal.SoftDeleted:
                    writer.WriteValue("SoftDeleted");
                    return;
                case ItemTraversal.Associated:
                    writer.WriteValue("Associated");
                    return;
                // A value with no case throws before the writer is used.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ItemTraversal) (value))));;
            }
        }

        public static string ToXmlString(ItemTraversal value) {
            switch (value) {
                case ItemTraversal.Shallow:
                    return "Shallow";
                case ItemTraversal.SoftDeleted:
                    return "SoftDeleted";
                case ItemTraversal.Associated:
                    return "Associated";
                // The string form rejects the same values with the same exception.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ItemTraversal) (value))));;
            }
        }
    }
}
