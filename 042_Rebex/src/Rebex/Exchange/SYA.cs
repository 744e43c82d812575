/*
 * Writes an HWX. NLA, fetched with a null element name, handles the ITN part, and then a Rooms
 * list follows in which each EWX is handed to OON as a Room element.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class SYA : GVA<HWX> {
        private NLA baseSerializer;

        private OON roomSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            baseSerializer = NLA.NV(null, xmlNamespace);
        }
        public static SYA NV(string elementName,  string xmlNamespace) {
            SYA converter = (SYA)Rebex.Exchange.EZ.R<SYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new SYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, HWX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            this.baseSerializer.AV(writer, (ITN)v);
            // A null list omits Rooms, while an empty list writes an empty Rooms element.
            if (v.JN != null) {
                // Rooms uses prefix m and the messages namespace, while each Room child is
                // requested in the types namespace.
                writer.WriteStartElement("m", "Rooms", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (EWX child in v.JN) {
                    // Refetched on each iteration under the same key, <namespace>/Room.
                    this.roomSerializer = OON.NV("Room", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.roomSerializer.AV(writer, (EWX)child);
                }
                writer.WriteEndElement();
            }
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
