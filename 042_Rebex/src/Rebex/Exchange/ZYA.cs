/*
 * Writes a TXX as a rule element: Name, UserOverridable and Priority first, then an optional
 * Condition written by BYA and an optional Action written by LYA, all in the types namespace. QYA
 * calls it for each entry of its Rules list.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class ZYA : GVA<TXX> {
        private BYA conditionSerializer;

        private LYA actionSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ZYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public static ZYA NV(string elementName,  string xmlNamespace) {
            ZYA converter = (ZYA)Rebex.Exchange.EZ.R<ZYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new ZYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, TXX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            // These three are passed on every call before the optional parts, so they always lead
            // the rule's children.
            ValueWriter.A(writer, v.N, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.A);
            ValueWriter.A(writer, v.W, "UserOverridable", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.A);
            ValueWriter.A(writer, v.R, "Priority", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.A);
            // A null condition or action is left out; with both null, the rule holds only the
            // three leading values.
            if (v.O != null) {
                this.conditionSerializer = BYA.NV("Condition", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.conditionSerializer.AV(writer, (MXX)v.O);
            }
            if (v.A != null) {
                this.actionSerializer = LYA.NV("Action", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.actionSerializer.AV(writer, (YXX)v.A);
            }
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
