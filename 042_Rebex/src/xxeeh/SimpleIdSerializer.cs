/*
 * Writes a gwvbx identifier as XML. Base id data comes first from a cuiok serializer, followed by
 * a single Id string passed with psgpe.bsajy, optionally inside a wrapper element. Unlike
 * FolderIdSerializer, it writes no ChangeKey.
 */
using System.Xml;

namespace xxeeh
{
    class SimpleIdSerializer : sqdeb<gwvbx>
    {
        public static SimpleIdSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<SimpleIdSerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new SimpleIdSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public SimpleIdSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // The cuiok serializer is obtained once per instance, with a null element name and the
            // same namespace.
            baseIdSerializer = cuiok.hdrwu(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter xmlWriter, gwvbx value)
        {
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The base id data is written before Id, right after the optional wrapper start.
            baseIdSerializer.qaddu(xmlWriter, value);
            ylrii.zvqnb(xmlWriter, value.rekku, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            if (zimpc != null)
            {
                xmlWriter.WriteEndElement();
            }
        }

        private cuiok baseIdSerializer;
    }
}
