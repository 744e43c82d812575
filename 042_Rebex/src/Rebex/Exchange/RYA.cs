/*
 * Writes a UXX in a fixed order: the HYA base step, five scalar settings, an optional
 * InternalDomains list written through EYA, and then PolicyTipsEnabled and LargeAudienceCap. The
 * list sits between the two scalar groups, so moving it would change the order of the children in
 * the output.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class RYA : GVA<UXX> {
        private HYA baseSerializer;
        /// <summary>
        /// Fetched anew for each domain, so the field keeps the last one.
        /// </summary>
        private EYA domainSerializer;
        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public RYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            baseSerializer = HYA.NV(null, xmlNamespace);
        }
        public static RYA NV(string elementName,  string xmlNamespace) {
            RYA converter = (RYA)Rebex.Exchange.EZ.R<RYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new RYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, UXX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            this.baseSerializer.AV(writer, (LXX)v);
            // These five are passed on every call, with no flag or null check on v.O through v.R.
            ValueWriter.A(writer, v.O, "MailTipsEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            ValueWriter.A(writer, v.A, "MaxRecipientsPerGetMailTipsRequest", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            ValueWriter.A(writer, v.N, "MaxMessageSize", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            ValueWriter.A(writer, v.W, "LargeAudienceThreshold", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            ValueWriter.A(writer, v.R, "ShowExternalRecipientCount", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            // Null skips the InternalDomains wrapper; otherwise each entry becomes a Domain
            // element, and the wrapper has prefix t in the types namespace.
            if (v.Q != null) {
                writer.WriteStartElement("t", "InternalDomains", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (JXX child in v.Q) {
                    this.domainSerializer = EYA.NV("Domain", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.domainSerializer.AV(writer, (JXX)child);
                }
                writer.WriteEndElement();
            }
            // These two come after the domain list and are also passed without any condition.
            ValueWriter.A(writer, v.Z, "PolicyTipsEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            ValueWriter.A(writer, v.B, "LargeAudienceCap", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
            if (ElementName != null)
                writer.WriteEndElement();
        }
    }
}
