/*
 * Writes an item's pwoup value as a Format element in the Exchange types namespace, wrapped in its
 * own element when widaa is set, and hands out instances looked up by namespace and local name.
 */
#nullable enable




using System.Xml;
using Rebex;
using Rebex.Net;

namespace kjkwg
{
    internal class ckrbm : yorbm
    {

        /// <summary>
        /// The lookup key joins namespace and local name with a slash: "urn:a" and "Item" give
        /// "urn:a/Item".
        /// </summary>
        public static ckrbm oibwl(string localName, string namespaceUri)
        {
            // get object from cache if available
            ckrbm? instance = udcke.koauq<ckrbm>(namespaceUri + "/" + localName);
            if (instance == null)
            {
                instance = new ckrbm(localName, namespaceUri);
                udcke.decpr(instance);
            }
            return instance;
        }




        public ckrbm(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void quksk(XmlWriter writer, jjcvh item)
        {
            // The start and end calls share the same widaa check, so the wrapper is either written
            // whole or left out, which keeps the XML balanced.
            if (widaa != null)
                writer.WriteStartElement(cswcw.mswso(raeox), widaa, raeox);

            ysmho.tzydk(writer, item.pwoup, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", ovezh.aicim);

            if (widaa != null)
                writer.WriteEndElement();
        }
    }
}
