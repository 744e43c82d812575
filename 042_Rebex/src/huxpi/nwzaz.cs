/*
 * Keeps one shared element per namespace and name, and writes it as an empty XML element.
 */
using System;
using System.Xml;
namespace huxpi
{
    internal class nwzaz : dpfpc
    {
        public static nwzaz jsfuo(String name, String namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, so "urn:x" and "a" give
            // "urn:x/a".
            nwzaz element = edrcp.muzog<nwzaz>(namespaceUri + "/" + name);
            if (element == null)
            {
                element = new nwzaz(name, namespaceUri);
                // Registering the new instance lets later calls with the same pair reuse it.
                edrcp.jijwq(element);
            }
            return element;
        }
        public nwzaz(String name, String namespaceUri) : base(name, namespaceUri)
        {
        }
        public void dsdso(XmlWriter writer, psmvq context)
        {
            if (ykwbb != null)
            {
                writer.WriteStartElement(wuoiw.svnxj(ewdhn), ykwbb, ewdhn);
            }
            if (ykwbb != null)
            {
                // Closing right after opening leaves the element empty, and context is unused.
                writer.WriteEndElement();
            }
        }
    }
}
