/*
 * Writes online meeting settings of type hpigj as an optional wrapper holding LobbyBypass,
 * AccessLevel and Presenters, in that order. Create reuses or builds instances through zisuh like
 * the other serializers.
 */
namespace xxeeh
{
    class OnlineMeetingSettingsSerializer : sqdeb<hpigj>
    {
        public static OnlineMeetingSettingsSerializer Create(string elementName, string xmlNamespace)
        {
            var cached = (OnlineMeetingSettingsSerializer) zisuh.wrqqn<OnlineMeetingSettingsSerializer>($"{xmlNamespace}/{elementName}");
            OnlineMeetingSettingsSerializer serializer;
            if (cached == null)
            {
                serializer = new OnlineMeetingSettingsSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            else
            {
                serializer = cached;
            }
            return serializer;
        }

        public OnlineMeetingSettingsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(global::System.Xml.XmlWriter writer, hpigj value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // None of these three rjvsn calls is gated by a flag, unlike the rjvsn calls in the
            // contact and meeting serializers. All three are passed on every call.
            ylrii.rjvsn(writer, value.cifoi, "LobbyBypass", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.rjvsn(writer, value.ojynl, "AccessLevel", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.rjvsn(writer, value.ezzom, "Presenters", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            // Pairs with the start element above. A null zimpc writes the three settings into the
            // caller's open element.
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
