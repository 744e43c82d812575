/*
 * Writes a DXX as an element holding one Value child per string in v.O, in list order, all in the
 * types namespace; IYA and BYA use it for RecipientIs.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class CYA : GVA<DXX> {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public static CYA NV(string elementName,  string xmlNamespace) {
            CYA converter = (CYA)Rebex.Exchange.EZ.R<CYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new CYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, DXX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            // A null list leaves the element empty, and so does an empty list.
            if (v.O != null) {
                foreach (string child in v.O) {
                    // The check is true for every non-null entry; a null entry makes GetType throw
                    // NullReferenceException.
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
