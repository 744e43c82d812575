/*
 * Gets or creates one instance per namespace and name pair through gwqmp, and writes an ntnfx
 * value as an element named kzayj in namespace veqot. That element holds a MaxEntriesReturned
 * child in the Exchange types namespace.
 */
using System.Xml;
using Rebex.Net;

namespace ojknl
{
    internal class ozmfw : vbfwm
    {
        public static ozmfw jnxsi(string name, string namespaceUri)
        {
            ozmfw
            instance = gwqmp.iwrve<ozmfw>(namespaceUri + "/" + name);
            if (instance == null)
            {
                instance = new ozmfw(name, namespaceUri);
                gwqmp.awksk(instance);
            }

            return instance;
        }

        public ozmfw(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void sqwfq(XmlWriter writer, ntnfx value)
        {
            if (kzayj != null)
            {
                writer.WriteStartElement(sijpv.gksiz(veqot), kzayj, veqot);
            }

            // The ovaul flag gates the child, so dieho is written only when ovaul is true;
            // otherwise the wrapper element stays empty.
            if (value.ovaul)
            {
                rvvks.myiit(writer, value.dieho, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", cnbem.hshbn);
            }

            // The same kzayj test as at the start keeps the end tag paired with the start tag.
            if (kzayj != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
