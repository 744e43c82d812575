/*
 * Writes a StartDate value to XML, optionally inside an outer element; GetOrCreate reuses a writer
 * found under a "namespace/name" key, and otherwise creates one and passes it to HO.M.
 */
using System.Net.Security;
using System.Xml;
namespace Rebex.Exchange
{
    internal class StartDateElementWriter : ITE
    {
        public StartDateElementWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public static StartDateElementWriter GetOrCreate(string elementName, string xmlNamespace)
        {
            // For example, namespace "urn:a" and name "Start" give the key "urn:a/Start".
            StartDateElementWriter writer = HO.Q<StartDateElementWriter>(xmlNamespace + "/" + elementName);
            if (writer == null) {
                writer = new StartDateElementWriter(elementName, xmlNamespace);
                HO.M(writer);
            }
            return writer;
        }
        public void Write(XmlWriter xmlWriter, TFT value)
        {
            if (ElementName != null) {
                xmlWriter.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            // This runs whether or not ElementName is null, so a null name emits the StartDate
            // element with no wrapper.
            ValueWriter.J(xmlWriter, value.D, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
            if (ElementName != null) {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
