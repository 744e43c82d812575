/*
 * Writes an LXX as its wrapper element alone, with no children. When it is fetched with a null
 * element name, as JYA, QYA and RYA do for their base part, it writes nothing at all.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class HYA : GVA<LXX> {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public HYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public static HYA NV(string elementName,  string xmlNamespace) {
            HYA converter = (HYA)Rebex.Exchange.EZ.R<HYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new HYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, LXX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            // Closes the element opened above under the same condition, which yields an empty
            // element.
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
