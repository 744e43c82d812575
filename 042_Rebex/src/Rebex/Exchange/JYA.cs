/*
 * Writes an AWX. HYA, fetched with a null element name, handles the LXX part, and then UmEnabled,
 * PlayOnPhoneDialString and PlayOnPhoneEnabled follow in that order in the types namespace.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class JYA : GVA<AWX> {
        private HYA baseSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public JYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // HYA with no element name writes neither a wrapper nor children, so as HYA stands the
            // base step adds no XML; the three fields below are passed unconditionally, whatever
            // their values.
            baseSerializer = HYA.NV(null, xmlNamespace);
        }
        public static JYA NV(string elementName,  string xmlNamespace) {
            JYA converter = (JYA)Rebex.Exchange.EZ.R<JYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new JYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, AWX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            this.baseSerializer.AV(writer, (LXX)v);
            ValueWriter.A(writer, v.V, "UmEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            ValueWriter.A(writer, v.L, "PlayOnPhoneDialString", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            ValueWriter.A(writer, v.U, "PlayOnPhoneEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
