/*
 * Looks up an instance registered under a name pair, creating and registering one if none is
 * found, and can write it as an empty XML element.
 */
using System.Xml;

namespace hpeju
{
    internal class NamedElement : ofyfp
    {
        public static NamedElement GetOrCreate(string first, string second)
        {
            // The key puts second before first, so first "x" with second "y" gives "y/x".
            NamedElement element = rjlga.yrtoc<NamedElement>(second + "/" + first);
            if (element == null)
            {
                element = new NamedElement(first, second);
                rjlga.ffmgj(element);
            }
            return element;
        }
        public NamedElement(string first, string second) : base(first, second)
        {
        }
        public void WriteElement(XmlWriter xml, rcbwo result)
        {
            if (gsdeo != null)
            {
                // Nothing is written between start and end, so the element is empty; when gsdeo is
                // null, nothing is written.
                xml.WriteStartElement(ikdmv.bxteb(govdu), gsdeo, govdu);
            }
            if (gsdeo != null)
            {
                xml.WriteEndElement();
            }
        }
    }
}
