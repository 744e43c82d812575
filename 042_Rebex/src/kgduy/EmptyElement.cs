/*
 * Writes an XML element with no content, keeping one shared instance per namespace and name; a new
 * one is created and passed to juwix.jtdbd only when the lookup returns null.
 */
using System.Security;
using System.Xml;

namespace kgduy
{
    internal class EmptyElement : sjswq
    {
        public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // The key joins namespace and name, so "urn:a" and "item" give "urn:a/item".
            EmptyElement element = juwix.fojfn<EmptyElement>(xmlNamespace + "/" + elementName);
            if (element == null)
            {
                element = new EmptyElement(elementName, xmlNamespace);
                juwix.jtdbd(element);
            }

            return element;
        }

        public EmptyElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void WriteTo(System.Xml.XmlWriter writer, kryst context)
        {
            if (gyetg != null)
            {
                writer.WriteStartElement(njywi.orbpb(phygo), gyetg, phygo);
            }

            // This repeats the earlier check so the end tag is written only after a start tag; a
            // null gyetg writes nothing.
            if (gyetg != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
