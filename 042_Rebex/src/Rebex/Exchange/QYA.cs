/*
 * Writes a PXX in a fixed order: the HYA base step, then RefreshInterval, then a Rules list whose
 * entries go to ZYA as Rule elements, then an InternalDomains list whose entries go to EYA as
 * Domain elements. Wrappers and children all sit in the types namespace, and the wrappers use
 * prefix t.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class QYA : GVA<PXX> {
        private HYA baseSerializer;

        private ZYA ruleSerializer;

        private EYA domainSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public QYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            baseSerializer = HYA.NV(null, xmlNamespace);
        }
        public static QYA NV(string elementName,  string xmlNamespace) {
            QYA converter = (QYA)Rebex.Exchange.EZ.R<QYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new QYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, PXX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            this.baseSerializer.AV(writer, (LXX)v);
            // RefreshInterval is passed unconditionally, before either list.
            ValueWriter.A(writer, v.C, "RefreshInterval", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.A);
            // Each list is optional: null skips its wrapper, and an empty list writes an empty
            // wrapper. For example, two rules and a null domain list give Rules with two Rule
            // children and no InternalDomains.
            if (v.I != null) {
                writer.WriteStartElement("t", "Rules", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (TXX child in v.I) {
                    this.ruleSerializer = ZYA.NV("Rule", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.ruleSerializer.AV(writer, (TXX)child);
                }
                writer.WriteEndElement();
            }
            if (v.Q != null) {
                writer.WriteStartElement("t", "InternalDomains", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (JXX child in v.Q) {
                    this.domainSerializer = EYA.NV("Domain", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.domainSerializer.AV(writer, (JXX)child);
                }
                writer.WriteEndElement();
            }
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
