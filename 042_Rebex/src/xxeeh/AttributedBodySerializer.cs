/*
 * Writes a cahrh value as XML: an optional wrapper element, then the umwun body through
 * BodyContentSerializer as a child named Value, then each ggxin string as an Attribution element,
 * all grouped under one Attributions element. GetSerializer supplies the instances. mrrhq reads
 * fields of value without a null test, so it needs a non-null value.
 */
using System.Xml;

namespace xxeeh
{
    class AttributedBodySerializer : sqdeb<cahrh>
    {
        public static AttributedBodySerializer GetSerializer(string elementName, string xmlNamespace)
        {
            // The key puts the namespace first, so element "Value" in namespace "urn:a" gives
            // "urn:a/Value". A new instance is built and passed to zisuh.gbcdu only when wrqqn
            // returns null.
            var serializer = zisuh.wrqqn<AttributedBodySerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new AttributedBodySerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public AttributedBodySerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter xmlWriter, cahrh value)
        {
            // Opening and closing the wrapper use the same zimpc test, which keeps the element
            // balanced. With zimpc null, the children are written straight into the caller's
            // current element.
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            if (value.umwun != null)
            {
                bodySerializer = BodyContentSerializer.GetSerializer("Value", "http://schemas.microsoft.com/exchange/services/2006/types");
                bodySerializer.mrrhq(xmlWriter, value.umwun);
            }
            if (value.ggxin != null)
            {
                xmlWriter.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                var array = value.ggxin;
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

        private BodyContentSerializer bodySerializer;
    }
}
