/*
 * Writes an XML element with no content, and Get hands out one shared instance per namespace and
 * name.
 */
using System.Xml;
namespace qbmws
{
    class EmptyElement : dxehg
    {
        public static EmptyElement Get(string name, string ns)
        {
            EmptyElement element = hcvwu.ciszh<EmptyElement>(ns + "/" + name);
            if (element == null)
            {
                element = (new EmptyElement(name, ns));
                // Registering it lets later Get calls with the same namespace and name reuse this
                // instance.
                hcvwu.zrlad(element);
            }
            return element;
        }
        public EmptyElement(string name, string ns)
          : base(name, ns)
        {
        }
        public void Write(XmlWriter writer, vgcvz context)
        {
            // When ryfhn is null nothing is written; otherwise the end follows the start directly,
            // giving an empty element.
            if (ryfhn != null)
            {
                writer.WriteStartElement(rrfee.ssxai(ytwcp), ryfhn, ytwcp);
            }
            if (ryfhn != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
