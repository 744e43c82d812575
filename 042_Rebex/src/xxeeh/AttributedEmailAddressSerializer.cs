/*
 * Writes a pmopp value as XML. An optional wrapper element holds the vttst address, written by
 * EmailAddressSerializer as Value, followed by an Attributions element with one Attribution child
 * per jwvkd string. Each part is written only when its field is non-null, and Value always comes
 * before Attributions.
 */
using System.Xml;

namespace xxeeh
{
    class AttributedEmailAddressSerializer : sqdeb<pmopp>
    {
        public static AttributedEmailAddressSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<AttributedEmailAddressSerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new AttributedEmailAddressSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public AttributedEmailAddressSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter xmlWriter, pmopp value)
        {
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            if (value.vttst != null)
            {
                // The nested serializer is fetched on each call that has an address and is kept in
                // the field. The child element it writes is named Value in the types namespace.
                emailAddressSerializer = EmailAddressSerializer.GetSerializer("Value", "http://schemas.microsoft.com/exchange/services/2006/types");
                emailAddressSerializer.mrrhq(xmlWriter, value.vttst);
            }
            // A null jwvkd writes nothing here. An empty array still writes an empty Attributions
            // element, because the start and end are written around a loop that runs zero times.
            if (value.jwvkd != null)
            {
                xmlWriter.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                var array = value.jwvkd;
                for (int i = 0; i < array.Length; i++)
                {
                    string attribution = array[i];
                    ylrii.zvqnb(xmlWriter, attribution, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                xmlWriter.WriteEndElement();
            }
            if (zimpc != null)
            {
                xmlWriter.WriteEndElement();
            }
        }

        private EmailAddressSerializer emailAddressSerializer;
    }
}
