/*
 * Returns an element for a namespace and name, reusing one found by rlezu.oufux or else creating
 * one and passing it to rlezu.gxebf, and writes it as an XML element with no content.
 */
using System.Xml;

namespace ewnwp
{
    internal class EmptyElement : ewsdx
    {
        public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // The lookup key joins namespace and name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            EmptyElement element = rlezu.oufux<EmptyElement>(xmlNamespace + "/" + elementName);

            if (element == null)
            {
                element = new EmptyElement(elementName, xmlNamespace);
                rlezu.gxebf(element);
            }

            return element;
        }

        public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void Write(XmlWriter writer, nmsvv context)
        {
            // Nothing is written when dflue is null; otherwise the end tag follows the start tag
            // directly.
            if (dflue != null)
            {
                writer.WriteStartElement(xfnry.siroo(oqxnw), dflue, oqxnw);
            }

            if (dflue != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
