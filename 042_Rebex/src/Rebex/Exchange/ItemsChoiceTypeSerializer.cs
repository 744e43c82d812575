/*
 * Converts the eight named ItemsChoiceType members to their XML text, each ending in Event. Write
 * sends the text to an XmlWriter and ToXmlString returns it, and the two switches must list the
 * same members and literals. Any other value throws ArgumentOutOfRangeException, so a member added
 * to the enum without a case here fails at run time rather than at build time.
 */
namespace Rebex.Exchange {
    #pragma warning disable 1591
    internal class ItemsChoiceTypeSerializer {
        
        public ItemsChoiceTypeSerializer() {
        }
        
        /// <summary>
        /// Writes one value per call at the writer's current position and then returns; for
        /// example, NewMailEvent becomes NewMailEvent.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, ItemsChoiceType value) {
            ItemsChoiceType current = value;
            switch (current) {
                case ItemsChoiceType.CopiedEvent:
                    writer.WriteValue("CopiedEvent");
                    return;
                case ItemsChoiceType.CreatedEvent:
                    writer.WriteValue("CreatedEvent");
                    return;
                case ItemsChoiceType.DeletedEvent:
                    writer.WriteValue("DeletedEvent");
                    return;
                // Written as one fixed literal that is not built from the member name at run time,
                // so renaming the member alone leaves the output text as it is.
                case ItemsChoiceType.FreeBusyChangedEvent:
                    writer.WriteValue("FreeBusyChangedEvent");
                    return;
                case ItemsChoiceType.ModifiedEvent:
                    writer.WriteValue("ModifiedEvent");
                    return;
                case ItemsChoiceType.MovedEvent:
                    writer.WriteValue("MovedEvent");
                    return;
                case ItemsChoiceType.NewMailEvent:
                    writer.WriteValue("NewMailEvent");
                    return;
                case ItemsChoiceType.StatusEvent:
                    writer.WriteValue("StatusEvent");
                    return;
                // Thrown before any write, so the writer holds no partial output, and the message
                // shows value as string.Format renders it.
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
        
        /// <summary>
        /// Holds the same mapping as Write, returned as a string.
        /// </summary>
        public static string ToXmlString(ItemsChoiceType value) {
            ItemsChoiceType current = value;
            switch (current) {
                case ItemsChoiceType.CopiedEvent:
                    return "CopiedEvent";
                case ItemsChoiceType.CreatedEvent:
                    return "CreatedEvent";
                case ItemsChoiceType.DeletedEvent:
                    return "DeletedEvent";
                case ItemsChoiceType.FreeBusyChangedEvent:
                    return "FreeBusyChangedEvent";
                case ItemsChoiceType.ModifiedEvent:
                    return "ModifiedEvent";
                case ItemsChoiceType.MovedEvent:
                    return "MovedEvent";
                case ItemsChoiceType.NewMailEvent:
                    return "NewMailEvent";
                case ItemsChoiceType.StatusEvent:
                    return "StatusEvent";
                default:
                    throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value \'{0}\' is out of range of valid values.", value));
            }
        }
    }
    #pragma warning restore 1591
}
