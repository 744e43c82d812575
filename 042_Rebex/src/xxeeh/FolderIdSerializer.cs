/*
 * Writes a ckbux folder id as XML: base id data from a cuiok serializer, then Id and ChangeKey as
 * strings with psgpe.bsajy. All of it is placed inside a wrapper element when zimpc is set.
 * AttributionSerializer writes its FolderId child with this class.
 */
using System.Xml;

namespace xxeeh
{
    class FolderIdSerializer : sqdeb<ckbux>
    {
        public static FolderIdSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<FolderIdSerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new FolderIdSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public FolderIdSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // The cuiok serializer is created once here, with a null element name, and is reused
            // by every mrrhq call on this instance.
            baseIdSerializer = cuiok.hdrwu(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter xmlWriter, ckbux value)
        {
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The base id data precedes Id and ChangeKey, matching the order used in
            // DistinguishedFolderIdSerializer and SimpleIdSerializer.
            baseIdSerializer.qaddu(xmlWriter, value);
            // Id and ChangeKey both go to ylrii.zvqnb with no null test in this method.
            ylrii.zvqnb(xmlWriter, value.grbfz, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(xmlWriter, value.zcotr, "ChangeKey", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            if (zimpc != null)
            {
                xmlWriter.WriteEndElement();
            }
        }

        private cuiok baseIdSerializer;
    }
}
