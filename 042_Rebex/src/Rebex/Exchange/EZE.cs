/*
 * Writes a CVW in three parts: an optional wrapper, then an id element picked by the exact runtime
 * type of value.D (ItemId, RecurringMasterItemId or OccurrenceItemId), then an Updates element
 * with one child per entry of value.J. Each entry becomes SetItemField, AppendToItemField or
 * DeleteItemField, according to whether its exact type is NVW, FVW or PVW. QZE, DZE and CZE do the
 * writing for those three cases.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using System.Xml;
    internal class EZE : UTE<CVW> {
        private LWE itemIdSerializer;
        private GWE recurringMasterItemIdSerializer;
        private CWE occurrenceItemIdSerializer;
        private QZE setItemFieldSerializer;
        private DZE appendToItemFieldSerializer;
        private CZE deleteItemFieldSerializer;
        public EZE(string elementName, string namespaceUri) : 
                base(elementName, namespaceUri) {
        }
        /// <summary>
        /// The lookup key joins namespaceUri and elementName with "/". A new instance is created
        /// and handed to HO.M only when HO.Q returns null for that key.
        /// </summary>
        public static EZE YB(string elementName, string namespaceUri) {
            EZE serializer = HO.Q<EZE>((namespaceUri + ("/" + elementName)));
            if ((serializer == null)) {
                serializer = new EZE(elementName, namespaceUri);
                HO.M(serializer);
            }
            return serializer;
        }
        public override void JB(XmlWriter writer, CVW value) {
            if ((ElementName != null)) {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // A null value.D writes no id element. An id object of a type derived from BLT, SLT or
            // RLT, rather than equal to one of them, is also skipped.
            if ((value.D != null)) {
                if ((value.D.GetType() == typeof(BLT))) {
                    itemIdSerializer = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    itemIdSerializer.JB(writer, ((BLT)(value.D)));
                }
                if ((value.D.GetType() == typeof(SLT))) {
                    recurringMasterItemIdSerializer = GWE.YB("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    recurringMasterItemIdSerializer.JB(writer, ((SLT)(value.D)));
                }
                if ((value.D.GetType() == typeof(RLT))) {
                    occurrenceItemIdSerializer = CWE.YB("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    occurrenceItemIdSerializer.JB(writer, ((RLT)(value.D)));
                }
            }
            if ((value.J != null)) {
                // Updates gets the fixed prefix "t" instead of the prefix OTE.KV gives the
                // wrapper. It is written whenever value.J is non-null, so an empty collection
                // yields an empty Updates element.
                writer.WriteStartElement("t", "Updates", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Entries are written in collection order. An entry whose exact type is none of
                // NVW, FVW or PVW writes nothing. A null entry throws NullReferenceException at
                // GetType.
                foreach (HVW update in value.J) {
                    if ((update.GetType() == typeof(NVW))) {
                        setItemFieldSerializer = QZE.YB("SetItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
                        setItemFieldSerializer.JB(writer, ((NVW)(update)));
                    }
                    if ((update.GetType() == typeof(FVW))) {
                        appendToItemFieldSerializer = DZE.YB("AppendToItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
                        appendToItemFieldSerializer.JB(writer, ((FVW)(update)));
                    }
                    if ((update.GetType() == typeof(PVW))) {
                        deleteItemFieldSerializer = CZE.YB("DeleteItemField", "http://schemas.microsoft.com/exchange/services/2006/types");
                        deleteItemFieldSerializer.JB(writer, ((PVW)(update)));
                    }
                }
                // Closes Updates before the wrapper's end element, which keeps the two elements
                // properly nested.
                writer.WriteEndElement();
            }
            if ((ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
