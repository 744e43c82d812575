/*
 * Gets or creates one instance per namespace and name pair through gwqmp, and writes it to XML as
 * an empty element when kzayj is set.
 */
using System.Xml;
using Rebex.Net;

namespace ojknl
{
    internal class cjcmj : vbfwm
    {
        public static cjcmj mezrx(string name, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, so namespace "urn:x" and name
            // "Item" give "urn:x/Item".
            cjcmj
            instance = gwqmp.iwrve<cjcmj>(namespaceUri + "/" + name);
            if (instance == null)
            {
                instance = new cjcmj(name, namespaceUri);
                gwqmp.awksk(instance);
            }

            return instance;
        }

        public cjcmj(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void xslzk(XmlWriter writer, xzdoc value)
        {
            if (kzayj != null)
            {
                writer.WriteStartElement(sijpv.gksiz(veqot), kzayj, veqot);
            }

            // Both checks test kzayj, so the start and end tags always pair up; when kzayj is null
            // nothing is written.
            if (kzayj != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
