/*
 * Returns one instance per local name and namespace, creating and registering it when the lookup
 * finds none, and writes that instance as an empty XML element.
 */
using System.Xml;
using juwep;
using Rebex.Net;
using Rebex.Net.Ews;

namespace juwep
{
    internal class GetPersonaResponseMessage : pzohv
    {
        public static GetPersonaResponseMessage GetOrCreate(string namespaceUri, string localName)
        {
            // Lookup key is the local name, a slash, then the namespace, e.g. "a" and "urn:b" give
            // "a/urn:b".
            GetPersonaResponseMessage result = pzfkm.jkqwm<GetPersonaResponseMessage>(localName + "/" + namespaceUri);
            if (result == null)
            {
                result = new GetPersonaResponseMessage(namespaceUri, localName);
                pzfkm.svsks(result);
            }
            return result;
        }


        public GetPersonaResponseMessage(string namespaceUri, string localName) : base(namespaceUri, localName)
        {
        }

        public void Write(global::System.Xml.XmlWriter writer, inrjd context)
        {
            // When nulir is null nothing is written; otherwise the end follows the start at once,
            // giving an element with no content.
            if (this.nulir != null)
            {
                writer.WriteStartElement(rkyfx.eqczd(this.aofhb), this.nulir, this.aofhb);
            }
            if (this.nulir != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
