/*
 * Writes a DKX as XML. BAN, fetched with a null element name, handles the inherited members
 * inline, and then this converter adds ReadItems and PermissionLevel in the types namespace.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class CAN : GVA<DKX> {
        private BAN baseSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public CAN(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            // Fetched with a null element name; in the converters shown, that means no wrapper of
            // their own, so the base output lands inside this element.
            baseSerializer = BAN.NV(null, xmlNamespace);
        }
        public static CAN NV(string elementName,  string xmlNamespace) {
            CAN converter = (CAN)Rebex.Exchange.EZ.R<CAN>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new CAN(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, DKX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            this.baseSerializer.AV(writer, v);
            // ReadItems is included only when the flag v.D is set; PermissionLevel below is passed
            // unconditionally.
            if (v.D) {
                ValueWriter.A(writer, (System.Enum)v.M, "ReadItems", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            }
            ValueWriter.A(writer, (System.Enum)v.AA, "PermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
