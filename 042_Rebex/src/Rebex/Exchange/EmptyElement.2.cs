/*
 * Writes an XML element with no content, only its start and end tags. GetOrCreate returns what
 * EZ.R gives for a namespace/name key, or builds a new element and passes it to EZ.Q.
 */
using System.Xml;

namespace Rebex.Exchange
{
    internal class EmptyElement : MVA
    {
        public EmptyElement(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public static EmptyElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // For example, namespace "urn:a" and name "Item" give the key "urn:a/Item".
            EmptyElement element = EZ.R<EmptyElement>(xmlNamespace + "/" + elementName);
            if (element == null)
            {
                element = new EmptyElement(elementName, xmlNamespace);
                EZ.Q(element);
            }
            return element;
        }

        public void Write(XmlWriter writer, JGN context)
        {
            // When ElementName is null, nothing is written.
            if (ElementName != null)
            {
                writer.WriteStartElement(YVA.L(XmlNamespace), ElementName, XmlNamespace);
            }
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
