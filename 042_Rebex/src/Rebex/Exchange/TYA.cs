/*
 * Writes an XWX. NLA, fetched with a null element name, handles the ITN part, and then each VXX in
 * a ResponseMessages list goes to FYA.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class TYA : GVA<XWX> {
        private NLA baseSerializer;

        private FYA responseMessageSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public TYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            baseSerializer = NLA.NV(null, xmlNamespace);
        }
        public static TYA NV(string elementName,  string xmlNamespace) {
            TYA converter = (TYA)Rebex.Exchange.EZ.R<TYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new TYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, XWX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            this.baseSerializer.AV(writer, (ITN)v);
            // A null list omits ResponseMessages, while an empty one writes the wrapper alone.
            if (v.VN != null) {
                writer.WriteStartElement("m", "ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (VXX child in v.VN) {
                    // FYA is requested with an empty element name and the messages namespace,
                    // which gives the lookup key <namespace>/; no element name is supplied per
                    // message here.
                    this.responseMessageSerializer = FYA.NV("", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    this.responseMessageSerializer.AV(writer, child);
                }
                writer.WriteEndElement();
            }
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
