/*
 * Writes a YXX as an element with a Name taken from the enum v.A, followed by one Argument element
 * per OWX in v.O, each handed to UYA.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class LYA : GVA<YXX> {
        private UYA argumentSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public LYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public static LYA NV(string elementName,  string xmlNamespace) {
            LYA converter = (LYA)Rebex.Exchange.EZ.R<LYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new LYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, YXX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            ValueWriter.A(writer, (System.Enum)v.A, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.A);
            if (v.O != null) {
                // A null list writes no Argument elements.
                foreach (OWX child in v.O) {
                    // This is an exact type match: an entry whose runtime type is a subclass of
                    // OWX is skipped, and a null entry makes GetType throw.
                    if (child.GetType() == typeof(OWX)) {
                        // Refetched on every iteration, and the lookup key stays
                        // <namespace>/Argument each time.
                        this.argumentSerializer = UYA.NV("Argument", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.argumentSerializer.AV(writer, (OWX)child);
                    }
                }
            }
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
