/*
 * Writes one email entry of type knrse for a contact's EmailAddresses list. The entry is an
 * optional wrapper holding Key, Name, RoutingType and, when its flag is set, MailboxType, followed
 * by ylrii.ipvdi with the entry's remaining value. Create reuses or builds instances the same way
 * as the other serializers.
 */
namespace xxeeh
{
    class EmailAddressEntrySerializer : sqdeb<knrse>
    {
        public static EmailAddressEntrySerializer Create(string elementName, string xmlNamespace)
        {
            var cached = (EmailAddressEntrySerializer) zisuh.wrqqn<EmailAddressEntrySerializer>($"{xmlNamespace}/{elementName}");
            EmailAddressEntrySerializer serializer;
            if (cached == null)
            {
                serializer = new EmailAddressEntrySerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            else
            {
                serializer = cached;
            }
            return serializer;
        }

        public EmailAddressEntrySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(global::System.Xml.XmlWriter writer, knrse value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // Key, Name, RoutingType and MailboxType all pass psgpe.bsajy. Most fields in the
            // other serializers pass psgpe.yshws instead.
            ylrii.rjvsn(writer, value.leheb, "Key", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.bsajy);
            ylrii.zvqnb(writer, value.shgtf, "Name", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.bsajy);
            ylrii.zvqnb(writer, value.isqdl, "RoutingType", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.bsajy);
            // MailboxType is written only when dtmst is true.
            if (value.dtmst)
            {
                ylrii.rjvsn(writer, value.vygtr, "MailboxType", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.bsajy);
            }

            // Runs after the named fields and before WriteEndElement, so its output falls inside
            // the entry element when one was opened.
            ylrii.ipvdi(writer, value.kdpep);
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
