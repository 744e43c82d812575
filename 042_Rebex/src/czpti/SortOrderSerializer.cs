/*
 * Writes a sort direction as an Order element, optionally inside a wrapper element named by btflv.
 * GetInstance reuses an instance found under the key ns/name, or creates and registers one.
 */
using System; 
using System.Xml;
using System.Xml.Serialization;
using Rebex.Net;
using Rebex.Mail;
using Rebex;

namespace czpti {
    internal class SortOrderSerializer: zvbxx {
        public static SortOrderSerializer GetInstance(string name, string ns) {
            SortOrderSerializer serializer = swofx.rmcfm<SortOrderSerializer>(ns + "/" + name);
            
            if (serializer != null) {
                return serializer;
            }
            else {
                serializer = new SortOrderSerializer(name, ns);
                swofx.myyhn(serializer);
                return serializer;
            }
        }
    
        public SortOrderSerializer(string name, string ns): base(name, ns) {
        }
    
        public void Write(XmlWriter writer, hnkuf value) {
            if (btflv != null) {
                writer.WriteStartElement(aaccz.surnw(hakfi), btflv, hakfi);
            }
            // Unlike the paging writer, this writes Order unconditionally. lzzed is cast to Enum
            // before it is passed to hjlpm.sjomh.
            hjlpm.sjomh(writer, (Enum)value.lzzed,"Order", "http://schemas.microsoft.com/exchange/services/2006/types", ugggb.bzuoj);
            if (btflv != null) {
                writer.WriteEndElement();
            }
        }
    }
}
