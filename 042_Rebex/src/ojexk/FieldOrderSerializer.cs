/*
 * Writes a FieldOrder as an optional wrapper element holding one field-path child, picked by the
 * exact runtime type of o.skspi. GetSerializer returns a per-namespace-pair instance from the
 * mluwk cache, creating and registering one on first request. Serialize then gets a child
 * serializer for the matching type and hands the write to its imzhe. The three fields keep only
 * the child serializer used last.
 */
namespace ojexk {
    using System.Xml.Serialization;


    internal class FieldOrderSerializer : ejeuo {
        
        private ykeon indexedFieldSerializer;
        
        private ylkne extendedFieldSerializer;
        
        private gtmwu fieldUriSerializer;
        
        public static FieldOrderSerializer GetSerializer(string defaultNs, string schemaNs) {
            // The cache key joins the namespaces as schemaNs + "/" + defaultNs, so schemaNs "a"
            // and defaultNs "b" give "a/b".
            FieldOrderSerializer cacheObj = ((FieldOrderSerializer)(mluwk.sivpe<FieldOrderSerializer>((schemaNs + ("/" + defaultNs)))));
            if ((cacheObj == null)) {
                cacheObj = new FieldOrderSerializer(defaultNs, schemaNs);
                mluwk.ipeum(cacheObj);
            }
            return cacheObj;
        }
        
        public FieldOrderSerializer(string xmlnsName, string xmlnsUri) : 
                base(xmlnsName, xmlnsUri) {
        }
        
        public void Serialize(System.Xml.XmlWriter writer, FieldOrder o) {
            // The end-element write below uses the same mfkyg test, so start and end stay paired.
            if ((mfkyg != null)) {
                writer.WriteStartElement(aqygr.bisub(ycsbe), mfkyg, ycsbe);
            }
            if ((o.skspi != null)) {
                // GetType() equality matches the exact type only, so a subclass or any other type
                // writes no child element.
                if ((o.skspi.GetType() == typeof(dxhxo))) {
                    indexedFieldSerializer = ykeon.nxttx("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldSerializer.imzhe(writer, ((dxhxo)((object)(o.skspi))));
                }
                if ((o.skspi.GetType() == typeof(sjqxt))) {
                    extendedFieldSerializer = ylkne.hwxtt("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldSerializer.imzhe(writer, ((sjqxt)((object)(o.skspi))));
                }
                if ((o.skspi.GetType() == typeof(udzyn))) {
                    fieldUriSerializer = gtmwu.daesq("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriSerializer.imzhe(writer, ((udzyn)((object)(o.skspi))));
                }
            }
            if ((mfkyg != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
