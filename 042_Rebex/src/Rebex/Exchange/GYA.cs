/*
 * Writes a KWX. NLA, fetched with a null element name, handles the members reached through ITN,
 * and then a Reminders list follows in which each FWX is handed to DYA as a Reminder element.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class GYA : GVA<KWX> {
        private NLA baseSerializer;

        private DYA reminderSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public GYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            baseSerializer = NLA.NV(null, xmlNamespace);
        }
        public static GYA NV(string elementName,  string xmlNamespace) {
            GYA converter = (GYA)Rebex.Exchange.EZ.R<GYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new GYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, KWX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            this.baseSerializer.AV(writer, (ITN)v);
            // A null list writes no Reminders element, while an empty non-null list writes an
            // empty one.
            if (v.UN != null) {
                // The wrapper uses prefix m in the messages namespace, while each Reminder child
                // is in the types namespace.
                writer.WriteStartElement("m", "Reminders", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (FWX child in v.UN) {
                    this.reminderSerializer = DYA.NV("Reminder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.reminderSerializer.AV(writer, child);
                }
                writer.WriteEndElement();
            }
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
