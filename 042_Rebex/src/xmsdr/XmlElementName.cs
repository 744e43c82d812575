/*
 * Caches element names under a combined namespace and name key so lookups reuse one instance, and
 * writes an empty XML element when yapev is set.
 */
using System.Xml;

namespace xmsdr
{
	internal class XmlElementName : lirxq
	{
        public static XmlElementName GetOrCreate(string name, string ns)
        {
            // The key joins namespace and name with a slash, e.g. ns "a" and name "b" give "a/b".
            XmlElementName instance = iwjhn.dypxw<XmlElementName>(ns + "/" + name);
            if (instance == null)
            {
                instance = new XmlElementName(name, ns);
                // Registers the new instance so the next call with the same key finds it.
                iwjhn.obexm(instance);
            }

            return instance;
        }
        public XmlElementName(string localName, string ns) : base(localName, ns)
        {
        }
        
        // xml serialization
        public void WriteElement(XmlWriter writer, clgbd context)
        {
            if (yapev != null)
                writer.WriteStartElement(upgxu.vcqip(glwic), yapev, glwic);

            // The same yapev check as the start keeps the start and end elements paired.
            if (yapev != null)
                writer.WriteEndElement();
        }
	}
}
