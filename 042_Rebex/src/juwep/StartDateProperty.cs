/*
 * Keeps one StartDateProperty per namespace and name pair, creating and registering it on first
 * request. It writes an item's ojbds value as a StartDate element, wrapped in an outer element
 * only when nulir is set.
 */
using System.Xml;

namespace juwep
{
    internal class StartDateProperty : pzohv
    {
        public static StartDateProperty GetOrCreate(string name, string namespaceUri)
        {
            // For example, namespace "urn:a" and name "x" give the key "urn:a/x".
            string key = namespaceUri + "/" + name;
            StartDateProperty property = pzfkm.jkqwm<StartDateProperty>(key);
            if (property == null)
            {
                property = new StartDateProperty(name, namespaceUri);
                // Registering the new instance means later calls with the same key find and reuse
                // it.
                pzfkm.svsks(property);
            }
            return property;
        }

        public StartDateProperty(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        public void WriteStartDate(XmlWriter writer, hecxc item)
        {
            if (this.nulir != null)
            {
                writer.WriteStartElement(rkyfx.eqczd(this.aofhb), this.nulir, this.aofhb);
            }
            zbkrg.rddjc(writer, item.ojbds, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", zsnug.jukez);
            // The outer element is closed only when it was opened above, which keeps the XML
            // balanced.
            if (this.nulir != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
