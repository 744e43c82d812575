/*
 * Writes an RWX as an element whose only possible child is an Id produced by KJA from v.O, in the
 * types namespace.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class YYA : GVA<RWX> {
        private KJA idSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public YYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public static YYA NV(string elementName,  string xmlNamespace) {
            YYA converter = (YYA)Rebex.Exchange.EZ.R<YYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new YYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, RWX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            // With v.O null, the element is written empty, or nothing at all is written when
            // ElementName is null.
            if (v.O != null) {
                // Fetched only when needed, so the field stays null until the first non-null v.O
                // is seen.
                this.idSerializer = KJA.NV("Id", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.idSerializer.AV(writer, v.O);
            }
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
