/*
 * Writes an element with no content, in the namespace given at construction, and skips all output
 * when ElementName is null. GetInstance looks up an existing instance by a namespace-and-name key
 * and otherwise builds one and registers it with HO.M.
 */
namespace Rebex.Exchange
{
    using Rebex;
    using System.Xml;
    using System.Xml.Serialization;

    internal class EmptyElementSerializer : ITE
    {
        public EmptyElementSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public static EmptyElementSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            EmptyElementSerializer serializer = HO.Q<EmptyElementSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(elementName, xmlNamespace);
                HO.M(serializer);
            }
            return serializer;
        }

        public void Write(System.Xml.XmlWriter writer, WEW value)
        {
            if (ElementName != null)
            {
                writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // Nothing is written between the start and end calls, so the element always comes out
            // empty.
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
