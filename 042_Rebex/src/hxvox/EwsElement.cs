/*
 * Looks up an element by namespace and name through scokv.znffo, or creates one and passes it to
 * scokv.mtubg, and writes it as an empty XML element.
 */
namespace hxvox
{
    using System.Xml;

    internal class EwsElement : jnoqu
    {
        public static EwsElement GetOrCreate(string name, string namespaceUri)
        {
            // For name "Item" and namespace "urn:a" the key is "urn:a/Item".
            string key = namespaceUri + "/" + name;

            EwsElement element = scokv.znffo<EwsElement>(key);
            if (element == null)
            {
                element = new EwsElement(name, namespaceUri);
                scokv.mtubg(element);
            }

            return element;
        }

        public EwsElement(string name, string type) : base(name, type)
        {
        }

        public void WriteTo(XmlWriter writer, beygm context)
        {
            // When bfvkn is null, both start and end are skipped and nothing is written.
            if (this.bfvkn != null)
            {
                writer.WriteStartElement(frebl.vwzpw(eqzhj), this.bfvkn, eqzhj);
            }

            if (this.bfvkn != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
