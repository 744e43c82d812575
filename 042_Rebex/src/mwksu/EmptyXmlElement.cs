/*
 * Looks up or creates and registers element descriptors keyed by namespace and name, and writes
 * each as an empty XML element.
 */
using System.Xml;

namespace mwksu
{
    internal class EmptyXmlElement : bbjzz
    {
        public static EmptyXmlElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // The key joins namespace and name with a slash: "ns" and "item" give "ns/item".
            EmptyXmlElement existingElement = lmidz.lyuuo<EmptyXmlElement>(xmlNamespace + "/" + elementName);

            if (existingElement == null)
            {
                EmptyXmlElement newElement = new EmptyXmlElement(elementName, xmlNamespace);

                // Registering lets later calls with the same pair return this instance.
                lmidz.qaijf(newElement);

                return newElement;
            }

            // Existing element was found.
            return existingElement;
        }

        public EmptyXmlElement(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public void WriteTo(XmlWriter writer, lmiwt context)
        {
            // Nothing is written while sbgtx is null.
            if (sbgtx != null)
            {
                writer.WriteStartElement(swsxd.jdgfl(gkxqy), sbgtx, gkxqy);
                writer.WriteEndElement();
            }
        }
    }
}
