/*
 * Maps the four ConversationNodeSortOrder values, tree or date order each ascending or descending,
 * to their XML spellings. Write puts the text into the current element or attribute of an
 * XmlWriter, and ToXmlString returns the same text, so both switches must list the same cases.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class ConversationNodeSortOrderSerializer {
        public static void Write(XmlWriter writer, ConversationNodeSortOrder value) {
            // For example DateOrderDescending is written as the literal DateOrderDescending and
            // the method returns; nothing else reaches the writer.
            switch (value) {
                case ConversationNodeSortOrder.TreeOrderAscending:
                    writer.WriteValue("TreeOrderAscending");
                    return;
                case ConversationNodeSortOrder.TreeOrderDescending:
                    writer.WriteValue("TreeOrderDescending");
                    return;
                case ConversationNodeSortOrder.DateOrderAscending:
                    writer.WriteValue("DateOrderAscending");
                    return;
                case ConversationNodeSortOrder.DateOrderDescending:
                    writer.WriteValue("DateOrderDescending");
                    return;
                // Any value not listed, including a cast integer, throws before the writer is
                // used, so a failed call leaves no partial text.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ConversationNodeSortOrder) (value))));;
            }
        }

        public static string ToXmlString(ConversationNodeSortOrder value) {
            switch (value) {
                case ConversationNodeSortOrder.TreeOrderAscending:
                    return "TreeOrderAscending";
                case ConversationNodeSortOrder.TreeOrderDescending:
                    return "TreeOrderDescending";
                case ConversationNodeSortOrder.DateOrderAscending:
                    return "DateOrderAscending";
                case ConversationNodeSortOrder.DateOrderDescending:
                    return "DateOrderDescending";
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((ConversationNodeSortOrder) (value))));;
            }
        }
    }
}
