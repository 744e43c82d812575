/*
 * Fetches an element from nloyz by a namespace-slash-name key, or creates one and passes it to
 * nloyz.tfbhr, then writes it as a start tag followed directly by its end tag.
 */
using System.Xml;

namespace byizj
{
    internal class EmptyElement : jqsqg
    {
        public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, e.g. "urn:a" and "b" give "urn:a/b".
            EmptyElement emptyElement = nloyz.qscxq<EmptyElement>(xmlNamespace + "/" + elementName);
            if (emptyElement == null)
            {
                emptyElement = new EmptyElement(elementName, xmlNamespace);
                nloyz.tfbhr(emptyElement);
            }
            return emptyElement;
        }

        public EmptyElement(string name, string xmlNamespace)
            : base(name, xmlNamespace)
        {
        }

        public void WriteTo(XmlWriter writer, rbbgl mode)
        {
            // When kwhil is null nothing is written; otherwise the paired start and end calls
            // produce an element with no content.
            if (kwhil != null)
                writer.WriteStartElement(kmlgl.lcngx(csynu), kwhil, csynu);
            if (kwhil != null)
                writer.WriteEndElement();
        }
    }
}
