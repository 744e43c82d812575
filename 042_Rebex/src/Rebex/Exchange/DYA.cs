/*
 * Writes an FWX as a reminder element in a fixed order: subject, location, reminder time, start
 * and end dates, optional item ids, an optional reminder group and the UID, all in the types
 * namespace. The item ids go through RLA, which is fetched by NV under a different element name
 * for each of the two id fields. GYA calls this converter once per entry of its Reminders list.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class DYA : GVA<FWX> {
        /// <summary>
        /// Reassigned before each of its two uses, first for ItemId and then for
        /// RecurringMasterItemId, so it ends up holding the last one fetched.
        /// </summary>
        private RLA itemIdSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public DYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public static DYA NV(string elementName,  string xmlNamespace) {
            DYA converter = (DYA)Rebex.Exchange.EZ.R<DYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new DYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, FWX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            ValueWriter.A(writer, v.O, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            ValueWriter.A(writer, v.A, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            ValueWriter.A(writer, v.N, "ReminderTime", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            ValueWriter.A(writer, v.W, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            ValueWriter.A(writer, v.R, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            // Each id is handed to RLA only when set; with both null, the reminder carries no id
            // element.
            if (v.Q != null) {
                this.itemIdSerializer = RLA.NV("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.AV(writer, v.Q);
            }
            if (v.Z != null) {
                this.itemIdSerializer = RLA.NV("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.AV(writer, v.Z);
            }
            // v.I gates ReminderGroup, so the enum in v.B is passed only when v.I is true, even if
            // v.B holds a non-default value.
            if (v.I) {
                ValueWriter.A(writer, (System.Enum)v.B, "ReminderGroup", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            }
            ValueWriter.A(writer, v.C, "UID", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
