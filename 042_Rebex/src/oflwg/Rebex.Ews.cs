/*
 * Writes EWS type fragments to an XmlWriter: a sort order as an Order enum element, and a field
 * path as one of IndexedFieldURI, ExtendedFieldURI or FieldURI, chosen by the runtime type of
 * value.kyekp. Each class hands out instances through GetSerializer and can wrap its output in an
 * element named by the inherited yxqxg.
 */
namespace oflwg {
    internal class FieldOrderSerializer : iaxlu {
        /// <summary>
        /// The key joins namespace and name with a slash, so "ns" and "Sort" give "ns/Sort"; a new
        /// instance is built and passed to jalaa.iibgc only when the lookup returns null.
        /// </summary>
        public static FieldOrderSerializer GetSerializer(string elementName, string elementNamespace) {
            FieldOrderSerializer serializer = jalaa.cosqh<FieldOrderSerializer>(elementNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new FieldOrderSerializer(elementName, elementNamespace);
                jalaa.iibgc(serializer);
            }
            return serializer;
        }
        public FieldOrderSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace) {
        }
        public void Serialize(System.Xml.XmlWriter writer, sswed value) {
            // The start and end of the wrapper are guarded by the same yxqxg check, which keeps
            // the element balanced.
            if (yxqxg != null) {
                writer.WriteStartElement(xcmcl.boabz(lqbyb), yxqxg, lqbyb);
            }
            helek.jrlil(writer, (System.Enum)value.blnll, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", iihgv.zqmjy);
            if (yxqxg != null) {
                writer.WriteEndElement();
            }
        }
    }
    internal class FieldPathSerializer : iaxlu {
        private lhiip indexedFieldSerializer;
        private olxai extendedFieldSerializer;
        private tvfgt fieldSerializer;
        /// <summary>
        /// This uses the same lookup-then-register pattern as FieldOrderSerializer.GetSerializer.
        /// </summary>
        public static FieldPathSerializer GetSerializer(string elementName, string elementNamespace) {
            FieldPathSerializer serializer = jalaa.cosqh<FieldPathSerializer>(elementNamespace + "/" + elementName);
            if (serializer == null) {
                serializer = new FieldPathSerializer(elementName, elementNamespace);
                jalaa.iibgc(serializer);
            }
            return serializer;
        }
        public FieldPathSerializer(string elementName, string elementNamespace) : base(elementName, elementNamespace) {
        }
        public void Serialize(System.Xml.XmlWriter writer, wwpdd value) {
            if (yxqxg != null) {
                writer.WriteStartElement(xcmcl.boabz(lqbyb), yxqxg, lqbyb);
            }
            if (value.kyekp != null) {
                // GetType() is compared exactly, so a subclass of tyzty, mfcmi or bnmdw matches no
                // branch and, like a null kyekp, leaves the wrapper empty.
                if (value.kyekp.GetType() == typeof(tyzty)) {
                    indexedFieldSerializer = lhiip.taopl("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.rvlqu(writer, (tyzty)(object)value.kyekp);
                }
                if (value.kyekp.GetType() == typeof(mfcmi)) {
                    extendedFieldSerializer = olxai.mwwzr("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.rvlqu(writer, (mfcmi)(object)value.kyekp);
                }
                if (value.kyekp.GetType() == typeof(bnmdw)) {
                    // Each branch reassigns its field, so the field keeps only the serializer from
                    // the latest call.
                    fieldSerializer = tvfgt.rfusl("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldSerializer.rvlqu(writer, (bnmdw)(object)value.kyekp);
                }
            }
            if (yxqxg != null) {
                writer.WriteEndElement();
            }
        }
    }
}
