/*
 * Writes nothing from a qhakv value. It writes only an empty wrapper element when zimpc is set,
 * and nothing at all otherwise. Because mrrhq never reads value, a null value causes no
 * dereference here.
 */
using System.Xml;

namespace xxeeh
{
    class BaseContentSerializer : sqdeb<qhakv>
    {
        public static BaseContentSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            // EmailAddressSerializer asks for this serializer with a null element name. C#
            // concatenation treats null as empty, so the key becomes the namespace followed by
            // '/'.
            var serializer = zisuh.wrqqn<BaseContentSerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new BaseContentSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public BaseContentSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter xmlWriter, qhakv value)
        {
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            if (zimpc != null)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
