/*
 * Writes the options' twtou value through sskdm.nxyza as "Format" in the Exchange types namespace,
 * wrapped in an outer element when tcmqm is set. GetOrCreate looks up instances keyed by namespace
 * and local name, registering new ones.
 */
namespace qtyrc {
    internal class FormatElementWriter : vxjaw {
        public static FormatElementWriter GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins namespace and name with a slash, so "urn:a" and "Item" give
            // "urn:a/Item".
            FormatElementWriter instance = bdsin.czmyb<FormatElementWriter>(namespaceUri + "/" + localName);
            if (instance == null)
            {
                instance = new FormatElementWriter(localName, namespaceUri);
                bdsin.xqlqt(instance);
            }
            return instance;
        }

        public FormatElementWriter(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, uqdjg options)
        {
            // This null check is repeated before WriteEndElement so the start and end calls stay
            // paired.
            if (tcmqm != null)
            {
                writer.WriteStartElement(dilpg.ntkfq(qckuw), tcmqm, qckuw);
            }
            sskdm.nxyza(writer, (System.Enum)options.twtou, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", qwrlf.vcovg);
            if (tcmqm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
