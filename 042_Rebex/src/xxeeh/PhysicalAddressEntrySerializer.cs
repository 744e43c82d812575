/*
 * Writes one postal address entry of type lzakk for a contact's PhysicalAddresses list. The entry
 * is an optional wrapper holding Key, then Street, City, State, CountryOrRegion and PostalCode in
 * that order. Create reuses or builds instances through zisuh as the other serializers do.
 */
namespace xxeeh
{
    class PhysicalAddressEntrySerializer : sqdeb<lzakk>
    {
        public static PhysicalAddressEntrySerializer Create(string elementName, string xmlNamespace)
        {
            var cached = (PhysicalAddressEntrySerializer) zisuh.wrqqn<PhysicalAddressEntrySerializer>($"{xmlNamespace}/{elementName}");
            PhysicalAddressEntrySerializer serializer;
            if (cached == null)
            {
                serializer = new PhysicalAddressEntrySerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            else
            {
                serializer = cached;
            }
            return serializer;
        }

        public PhysicalAddressEntrySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(global::System.Xml.XmlWriter writer, lzakk value)
        {
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // Only Key takes psgpe.bsajy here, and the five address parts take psgpe.yshws. The
            // email entry, by contrast, passes bsajy for every named field.
            ylrii.rjvsn(writer, value.uyzss, "Key", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.bsajy);
            // The order Street, City, State, CountryOrRegion, PostalCode is the order the elements
            // appear in the output. Each part is passed to zvqnb unconditionally.
            ylrii.zvqnb(writer, value.yqelo, "Street", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.mopnr, "City", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.pdtrz, "State", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.azbdf, "CountryOrRegion", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.koovd, "PostalCode", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            // Closes the Entry wrapper only when zimpc opened one, keeping the start and end calls
            // paired.
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
