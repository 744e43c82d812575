/*
 * Writes an acwrv folder identifier as XML. A cuiok serializer, created once per instance in the
 * constructor, writes the base id data first. Id and ChangeKey follow, and an optional Mailbox
 * element is written through EmailAddressSerializer. Id is written with ylrii.rjvsn, whereas
 * FolderIdSerializer writes its Id as a string.
 */
using System.Xml;

namespace xxeeh
{
    class DistinguishedFolderIdSerializer : sqdeb<acwrv>
    {
        public static DistinguishedFolderIdSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<DistinguishedFolderIdSerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new DistinguishedFolderIdSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public DistinguishedFolderIdSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // The cuiok serializer is requested with a null element name and with this instance's
            // namespace, and the field keeps it for every later mrrhq call.
            baseIdSerializer = cuiok.hdrwu(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter xmlWriter, acwrv value)
        {
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The base id data is written before Id and ChangeKey, immediately after the wrapper
            // start.
            baseIdSerializer.qaddu(xmlWriter, value);
            // Id and ChangeKey pass psgpe.bsajy, unlike the psgpe.yshws used for the element
            // children elsewhere in these serializers.
            ylrii.rjvsn(xmlWriter, value.mshlp, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(xmlWriter, value.ftjwo, "ChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // Mailbox is written only for a non-null lkagr. It reuses EmailAddressSerializer under
            // the element name Mailbox.
            if (value.lkagr != null)
            {
                mailboxSerializer = EmailAddressSerializer.GetSerializer("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                mailboxSerializer.mrrhq(xmlWriter, value.lkagr);
            }
            if (zimpc != null)
            {
                xmlWriter.WriteEndElement();
            }
        }

        private cuiok baseIdSerializer;
        private EmailAddressSerializer mailboxSerializer;
    }
}
