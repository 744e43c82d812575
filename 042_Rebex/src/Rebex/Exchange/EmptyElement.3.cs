/*
 * Writes an XML element with no content, opening and closing it at once; GetOrCreate looks up an
 * instance by a namespace-slash-name key and creates one only when the lookup returns null.
 */
using System.Xml;

namespace Rebex.Exchange
{
    internal class EmptyElement : MVA
    {
        public EmptyElement(string name, string xmlNamespace) : base(name, xmlNamespace)
        {
        }
        public static EmptyElement GetOrCreate(string name, string xmlNamespace)
        {
            // For namespace "ns" and name "Item", the key is "ns/Item".
            EmptyElement element = EZ.R<EmptyElement>(xmlNamespace + "/" + name);
            if (element == null)
            {
                element = new EmptyElement(name, xmlNamespace);
                EZ.Q(element);
            }
            return element;
        }
        public void Write(XmlWriter writer, FGN context)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(YVA.L(XmlNamespace), ElementName, XmlNamespace);
            }
            // This check matches the start-tag check, so a null name writes nothing.
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
