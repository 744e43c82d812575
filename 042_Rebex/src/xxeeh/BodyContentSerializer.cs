/*
 * Writes an lsjvm body as XML: the prmmp text as a Value element, then tpbva as a BodyType element
 * through ylrii.rjvsn. An optional wrapper element encloses both. AttributedBodySerializer uses
 * this class for its Value child.
 */
using System.Xml;

namespace xxeeh
{
    class BodyContentSerializer : sqdeb<lsjvm>
    {
        public static BodyContentSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<BodyContentSerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new BodyContentSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public BodyContentSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter xmlWriter, lsjvm value)
        {
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Neither item has a null guard here; both are handed to ylrii methods together with
            // psgpe.yshws.
            ylrii.zvqnb(xmlWriter, value.prmmp, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // BodyType uses ylrii.rjvsn, while Value uses zvqnb. This method writes BodyType after
            // Value.
            ylrii.rjvsn(xmlWriter, value.tpbva, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (zimpc != null)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
