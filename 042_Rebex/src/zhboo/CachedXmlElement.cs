/*
 * Caches one element per prefix and name, creating and registering it on first request, and writes
 * it as an empty XML element.
 */
using cyjdr;
using hmeut;
using rujui;
using ulyfo;
using zubtz;
using System.Xml;


namespace zhboo
{
    internal class CachedXmlElement : yagnn
    {
        public static CachedXmlElement GetOrCreate(string name, string nsPrefix)
        {
            // The cache key is prefix, slash, name: prefix "x" and name "y" give "x/y".
            CachedXmlElement element = dwdvu.soegr<CachedXmlElement>(nsPrefix + "/" + name);
            if (element == null)
            {
                element = new CachedXmlElement(name, nsPrefix);
                dwdvu.biury(element);
            }
            return element;
        }

        public CachedXmlElement(string name, string nsPrefix) : base(name, nsPrefix)
        {
        }

        public void WriteEmpty(XmlWriter xmlTarget, shrzj context)
        {
            // With fciaz null nothing is written; otherwise the start and end calls form an empty
            // element.
            if (fciaz != null)
            {
                xmlTarget.WriteStartElement(lxcoo.vjvcg(rjlom), fciaz, rjlom);
            }
            if (fciaz != null)
            {
                xmlTarget.WriteEndElement();
            }
        }
    }
}
