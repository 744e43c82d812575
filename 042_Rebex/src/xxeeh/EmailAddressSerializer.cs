/*
 * Writes a pzsti mailbox as XML. The base content is written first through BaseContentSerializer,
 * followed by Name, EmailAddress and RoutingType. MailboxType appears only when its flag is set,
 * ItemId appears only when it is present, and OriginalDisplayName comes last. Nested uses reach
 * this class under the names Value and Mailbox.
 */
using System.Xml;

namespace xxeeh
{
    class EmailAddressSerializer : sqdeb<pzsti>
    {
        public static EmailAddressSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<EmailAddressSerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new EmailAddressSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public EmailAddressSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // The base serializer is fetched once per instance with a null element name, so its
            // lookup key is the namespace followed by '/'.
            baseSerializer = BaseContentSerializer.GetSerializer(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter xmlWriter, pzsti value)
        {
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Passing value here requires pzsti to be usable wherever qhakv is expected.
            // BaseContentSerializer.mrrhq writes at most its own wrapper element and reads no
            // field of value.
            baseSerializer.mrrhq(xmlWriter, value);
            ylrii.zvqnb(xmlWriter, value.afurp, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(xmlWriter, value.ujxlh, "EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(xmlWriter, value.ynhok, "RoutingType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // MailboxType is written only when dlmqk is true. With dlmqk false, nbvvn is ignored.
            if (value.dlmqk)
            {
                ylrii.rjvsn(xmlWriter, value.nbvvn, "MailboxType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }
            if (value.saqiw != null)
            {
                // ItemId comes from rnnuv.wlalw, fetched on each call that has a non-null saqiw.
                itemIdSerializer = rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.mrrhq(xmlWriter, value.saqiw);
            }
            // OriginalDisplayName is always written last, after any ItemId element.
            ylrii.zvqnb(xmlWriter, value.frpwu, "OriginalDisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (zimpc != null)
            {
                xmlWriter.WriteEndElement();
            }
        }

        private BaseContentSerializer baseSerializer;
        private rnnuv itemIdSerializer;
    }
}
