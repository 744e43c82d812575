/*
 * Writes an XML element with no content, and reuses instances found by a lookup on a
 * namespace-and-name key, creating one only when the lookup returns null.
 */
using System.Xml;

namespace ymnzg
{
    class EmptyXmlElement:fcwjg
    {
        public static EmptyXmlElement GetOrCreate(string name, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, so namespace "urn:a" and name "b"
            // give "urn:a/b".
            EmptyXmlElement element = sqsmg.pavyk<EmptyXmlElement>((xmlNamespace + (@"/" + name)));

            if ((element == null))
            {
                element = new EmptyXmlElement(name, xmlNamespace);
                sqsmg.rruah(element);
            }

            return element;
        }


        public EmptyXmlElement(string elementName, string xmlNamespace) : 
            base(elementName, xmlNamespace)
        {
        }


        public void WriteTo(XmlWriter writer, siwqo context)
        {
            if ((robgd != null))
            {
                // Nothing is written between start and end, so the output is an empty element.
                writer.WriteStartElement(spvmq.uueoy(wpvsq), robgd, wpvsq);
            }
            // Uses the same null test as the start, so each start element written gets its
            // matching end.
            if ((robgd != null))
            {
                writer.WriteEndElement();
            }
        }
    }

}
