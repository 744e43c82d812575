/*
 * Writes one instant-messaging address entry of type yndoh. The entry is an optional wrapper
 * holding Key, passed through rjvsn with psgpe.bsajy, then ylrii.ipvdi with the entry's value, in
 * the same shape as the phone-number entry. ContactSerializer calls Create("Entry", ...) for each
 * item of its ImAddresses list.
 */
namespace xxeeh
{
    class ImAddressEntrySerializer : sqdeb<yndoh>
    {
        public static ImAddressEntrySerializer Create(string elementName, string xmlNamespace)
        {
            var cached = (ImAddressEntrySerializer) zisuh.wrqqn<ImAddressEntrySerializer>($"{xmlNamespace}/{elementName}");
            ImAddressEntrySerializer serializer;
            if (cached == null)
            {
                serializer = new ImAddressEntrySerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            else
            {
                serializer = cached;
            }
            return serializer;
        }

        public ImAddressEntrySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(global::System.Xml.XmlWriter writer, yndoh value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            ylrii.rjvsn(writer, value.vqufq, "Key", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.bsajy);
            // Must stay between the Key call and WriteEndElement so the value lands inside the
            // entry element.
            ylrii.ipvdi(writer, value.zdphd);
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
