/*
 * Returns one shared instance per namespace and element name, creating and registering it on first
 * request, and writes an empty XML element with a prefix from swsxd.jdgfl.
 */
using System.Xml;

namespace mwksu
{
    internal class rkowo : bbjzz
    {
        public static rkowo komcr(string elementName, string xmlNamespace)
        {
            // The key joins namespace and name with a slash, so "urn:x" and "item" give
            // "urn:x/item".
            var attribute = lmidz.lyuuo<rkowo>(xmlNamespace + '/' + elementName);
            if (attribute == null)
            {
                attribute = new rkowo(elementName, xmlNamespace);
                // Registering lets later calls with the same pair reuse this instance.
                lmidz.qaijf(attribute);
            }
            return attribute;
        }

        public rkowo(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void yelun(XmlWriter writer, rzvvj context)
        {
            if (this.sbgtx != null)
            {
                // Nothing is written when sbgtx is null.
                writer.WriteStartElement(swsxd.jdgfl(this.gkxqy), this.sbgtx, this.gkxqy);
            }
            if (this.sbgtx != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
