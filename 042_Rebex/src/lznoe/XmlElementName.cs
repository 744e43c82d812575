/*
 * Returns one shared element-name instance per schema URI and name pair, creating it on a lookup
 * miss, and can write that name as an empty XML element.
 */
namespace lznoe {
    internal class XmlElementName : obxte {
        public static XmlElementName Get(string name, string schemaUri)
        {
            // Key is schemaUri, then '/', then name, so "urn:x" and "item" give "urn:x/item".
            string key = schemaUri + '/' + name;
            XmlElementName item = qzkvc.ymuqp<XmlElementName>(key);
            if (item == null)
            {
                item = new XmlElementName(name, schemaUri);
                qzkvc.ghwff(item);
            }

            return item;
        }

        public XmlElementName(string name, string schemaUri) : base(name, schemaUri) { }

        public void WriteEmptyElement(System.Xml.XmlWriter writer, oulha context)
        {
            // When eflsk is null, neither the start nor the end tag is written, so nothing is
            // output.
            if (eflsk != null) writer.WriteStartElement(xazjk.gvupz(wvgkm), eflsk, wvgkm);
            if (eflsk == null) return;
            writer.WriteEndElement();
        }
    }
}
