/*
 * Writes an empty XML element for a fixed name and namespace; GetOrCreate reuses a writer found
 * under a "namespace/name" key, and otherwise builds a new one and passes it to HO.M.
 */
using System.Net.Security;
using System.Xml;
namespace Rebex.Exchange
{
    internal class EmptyElementWriter : ITE
    {
        public EmptyElementWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public static EmptyElementWriter GetOrCreate(string elementName, string xmlNamespace)
        {
            EmptyElementWriter writer = HO.Q<EmptyElementWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new EmptyElementWriter(elementName, xmlNamespace);
                HO.M(writer);
            }
            return writer;
        }
        public void Write(XmlWriter xmlWriter, SHT value)
        {
            // With a null ElementName nothing is written at all, and the value argument is never
            // read.
            if (ElementName != null) {
                xmlWriter.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            if (ElementName != null) {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
