/*
 * Looks up element-name objects by a "ns/name" key in nmyjr and creates and registers them there
 * when absent. WriteXml writes them as empty elements, but only when audfx is non-null.
 */
using System.Xml;

namespace bbxbl
{
    internal class CachedElementName : kiewt
    {
        public static CachedElementName GetOrCreate(string name, string ns)
        {
            // For name "item" and ns "urn:x" the key is "urn:x/item".
            CachedElementName element = nmyjr.mkpmo<CachedElementName>(ns + "/" + name);
            if (element == null)
            {
                element = new CachedElementName(name, ns);
                // Registering the new instance lets later calls with the same pair find it instead
                // of creating another.
                nmyjr.gzikk(element);
            }
            return element;
        }

        public CachedElementName(string name, string ns) : base(name, ns)
        {
        }

        public void WriteXml(System.Xml.XmlWriter writer, abmaz context)
        {
            if (audfx != null)
            {
                writer.WriteStartElement(qzghv.zawau(xblkb), audfx, xblkb);
            }
            // The same check keeps the end tag paired with a written start tag.
            if (audfx != null)
            {
                writer.WriteEndElement();
            }
        }

    }
}
