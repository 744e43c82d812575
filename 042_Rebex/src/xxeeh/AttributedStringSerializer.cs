/*
 * Writes a kiaht value as XML. The chzfh string becomes a Value element and the whybc strings
 * become Attribution elements under Attributions, inside a wrapper that is written only when zimpc
 * is set. Unlike the sibling attributed serializers, it writes the value string directly and needs
 * no nested serializer field.
 */
using System.Xml;

namespace xxeeh
{
    class AttributedStringSerializer : sqdeb<kiaht>
    {
        public static AttributedStringSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<AttributedStringSerializer>(xmlNamespace + '/' + elementName);
            if (serializer == null)
            {
                serializer = new AttributedStringSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public AttributedStringSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter xmlWriter, kiaht value)
        {
            if (zimpc != null)
            {
                xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Value is passed to ylrii.zvqnb with no null test in this method. Any handling of a
            // null chzfh therefore depends on that method.
            ylrii.zvqnb(xmlWriter, value.chzfh, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // Attributions is written only for a non-null whybc; an empty array yields an empty
            // Attributions element.
            if (value.whybc != null)
            {
                xmlWriter.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                var array = value.whybc;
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
    }
}
