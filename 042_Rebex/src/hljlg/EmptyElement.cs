/*
 * Writes XML elements with no content, keeping one instance per namespace and name pair.
 */
using System.Xml;

namespace hljlg
{
    internal class EmptyElement : xbzuv
    {
        public static EmptyElement GetOrCreate(string text, string text2)
        {
            // Lookup key is namespace then name, e.g. "urn:a" and "b" give "urn:a/b".
            EmptyElement element = truwi.mpwss<EmptyElement>(text2 + "/" + text);
            if (element == null)
            {
                element = new EmptyElement(text, text2);
                // Registers the new instance so later calls with the same pair reuse it.
                truwi.yaenw(element);
            }
            return element;
        }

        public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void WriteElement(XmlWriter xmlWriter, rfplf options)
        {
            if (ipybs != null)
            {
                xmlWriter.WriteStartElement(hdfjh.wxjrt(hayfx), ipybs, hayfx);
            }
            if (ipybs != null)
            {
                // Closing right after opening leaves the element empty, which XmlWriter writes as
                // a self-closing tag.
                xmlWriter.WriteEndElement();
            }
        }
    }
}
