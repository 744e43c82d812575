/*
 * Returns cached instances per namespace and element name, and writes the source's zlvhq value
 * through bwubr.cqnxz under "Format" in the Exchange types namespace, optionally inside an outer
 * element.
 */
using System.Xml;

namespace gjgit
{
    internal class attkw : ugjjk
    {
        public static gjgit.attkw jpbjb(string elementName, string xmlNamespace)
        {
            // The lookup key joins namespace and element name with a slash, so "ns" and "Item"
            // give "ns/Item".
            gjgit.attkw cached = nafjn.toyzo<gjgit.attkw>(xmlNamespace + "/" + elementName);
            if (cached == null)
            {
                cached = new gjgit.attkw(elementName, xmlNamespace);
                // Registering the new instance lets later calls with the same key reuse it.
                nafjn.jovnk(cached);
            }

            return cached;
        }

        public attkw(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void pmoup(XmlWriter writer, scrpg source)
        {
            // The start and end calls share one null test on nwttp, so the written XML stays
            // balanced.
            if (nwttp != null)
            {
                writer.WriteStartElement(gujos.jihxz(ukhkj), nwttp, ukhkj);
            }

            bwubr.cqnxz(writer, source.zlvhq, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", xhueg.nuutn);
            if (nwttp != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
