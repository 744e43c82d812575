/*
 * Returns one shared element instance per namespace-and-name pair, creating it on first request,
 * and writes it as an empty XML element when pawua is set.
 */
using System.Xml;

namespace tuyxp
{
    class FormatShowNextTextLineElement : iabpz
    {
        public static FormatShowNextTextLineElement GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, so "urn:x" and "a" give
            // "urn:x/a".
            FormatShowNextTextLineElement element = zyvjj.ddpea<FormatShowNextTextLineElement>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new FormatShowNextTextLineElement(localName, namespaceUri);
                // Registering the new instance lets later calls with the same pair reuse it.
                zyvjj.ylnzi(element);
            }
            return element;
        }
        public FormatShowNextTextLineElement(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, gibbp context)
        {
            if (pawua != null)
            {
                writer.WriteStartElement(scqrg.drfjx(guwey), pawua, guwey);
            }
            if (pawua != null)
            {
                // The end tag follows with no content in between, so the output is an empty
                // element; with pawua null nothing is written.
                writer.WriteEndElement();
            }
        }
    }
}
