/*
 * Writes a WWX. NLA, fetched with a null element name, handles the ITN part, and then an
 * UpdatedItemIds list follows in which each PTN entry is handed to RLA as an ItemId element.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class MYA : GVA<WWX> {
        private NLA baseSerializer;

        private RLA itemIdSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public MYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            baseSerializer = NLA.NV(null, xmlNamespace);
        }
        public static MYA NV(string elementName,  string xmlNamespace) {
            MYA converter = (MYA)Rebex.Exchange.EZ.R<MYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new MYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, WWX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            this.baseSerializer.AV(writer, (ITN)v);
            // A null list omits UpdatedItemIds entirely, while a non-null empty list still writes
            // the wrapper with no children.
            if (v.LN != null) {
                // The list wrapper carries prefix m in the messages namespace, whereas each ItemId
                // inside is placed in the types namespace.
                writer.WriteStartElement("m", "UpdatedItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (PTN child in v.LN) {
                    this.itemIdSerializer = RLA.NV("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.itemIdSerializer.AV(writer, child);
                }
                writer.WriteEndElement();
            }
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
