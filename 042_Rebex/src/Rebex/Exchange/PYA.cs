/*
 * Writes an NWX as an empty element under this converter's name and namespace. None of the NWX's
 * contents are read, and a null element name produces no output.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class PYA : GVA<NWX> {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public PYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public static PYA NV(string elementName,  string xmlNamespace) {
            PYA converter = (PYA)Rebex.Exchange.EZ.R<PYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new PYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, NWX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            // Must test the same condition as the start call so that start and end stay paired.
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
