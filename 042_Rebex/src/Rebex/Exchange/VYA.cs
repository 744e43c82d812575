/*
 * Writes an SXX as an element with one Value child per string in v.O, in list order, in the types
 * namespace; IYA and BYA use it for SenderDepartments.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class VYA : GVA<SXX> {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public VYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public static VYA NV(string elementName,  string xmlNamespace) {
            VYA converter = (VYA)Rebex.Exchange.EZ.R<VYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new VYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, SXX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            // A null or empty list leaves just the wrapper.
            if (v.O != null) {
                foreach (string child in v.O) {
                    // True for every non-null entry; a null entry throws from GetType before
                    // anything is written for it.
                    if (child.GetType() == typeof(string)) {
                        ValueWriter.A(writer, (string)child, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
                    }
                }
            }
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
