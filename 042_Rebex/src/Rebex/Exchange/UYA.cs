/*
 * Writes an OWX as an element holding a single Value child taken from v.O in the types namespace;
 * LYA uses it for each Argument.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class UYA : GVA<OWX> {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public UYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public static UYA NV(string elementName,  string xmlNamespace) {
            UYA converter = (UYA)Rebex.Exchange.EZ.R<UYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new UYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, OWX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            // v.O is passed without a null check, and no other member of the OWX is read.
            ValueWriter.A(writer, v.O, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.A);
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
