/*
 * Shares one instance per element name and namespace through a lookup, creating and registering it
 * on a miss; writing emits a start tag and end tag with nothing between.
 */
using System.Xml;
using Rebex.Net;
using Rebex;

namespace kdbmv
{
    internal class EmptyElement : wexba
    {
        public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, so "urn:x" and "item" give
            // "urn:x/item".
            EmptyElement element = ponay.lrwvi<EmptyElement>(xmlNamespace + "/" + elementName);
            if (element == null)
            {
                element = new EmptyElement(elementName, xmlNamespace);
                ponay.vzuac(element);
            }
            return element;
        }

        public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void Write(System.Xml.XmlWriter writer, gtqal context)
        {
            // When yrova is null nothing is written, so both checks must agree to keep tags
            // balanced.
            if (yrova != null)
            {
                writer.WriteStartElement(ufwbr.hzvqx(psryh), yrova, psryh);
            }
            if (yrova != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
