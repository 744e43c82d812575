/*
 * Fetches element names through a keyed lookup, creating and registering one when none is found,
 * and writes a name as an empty XML element.
 */
using System.Xml;
using Rebex.Net;
using sgekf;

namespace sgekf
{
    internal class SoapElementName : pcysl
    {
        public static SoapElementName GetOrCreate(string name, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:a" and "B" give "urn:a/B".
            var element = aenhr.dgpeu<SoapElementName>(namespaceUri + "/" + name);
            if (element == null)
            {
                element = new SoapElementName(name, namespaceUri);
                aenhr.gdpdu(element);
            }

            return element;
        }
        public SoapElementName(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }
        public void WriteEmptyElement(XmlWriter writer, dudzp context)
        {
            // Nothing is written when txkaf is null; otherwise the start and end calls form one
            // element with no content.
            if (txkaf != null)
            {
                writer.WriteStartElement(qghsu.rndig(wgxek), txkaf, wgxek);
            }
            if (txkaf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
