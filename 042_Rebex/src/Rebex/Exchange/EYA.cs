/*
 * Writes a JXX as an element with a Name child and, when flagged, an IncludeSubdomains child, both
 * in the types namespace; QYA and RYA call it once per InternalDomains entry.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class EYA : GVA<JXX> {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public EYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public static EYA NV(string elementName,  string xmlNamespace) {
            EYA converter = (EYA)Rebex.Exchange.EZ.R<EYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new EYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, JXX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            ValueWriter.A(writer, v.O, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.A);
            // v.N decides whether v.A is passed at all; when v.N is false, IncludeSubdomains is
            // left out whatever v.A holds.
            if (v.N) {
                ValueWriter.A(writer, v.A, "IncludeSubdomains", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.A);
            }
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
