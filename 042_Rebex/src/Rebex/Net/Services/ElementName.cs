/*
 * Looks up element names in a shared cache keyed by namespace and name, creating and registering
 * one when the lookup misses, and writes each name as an empty XML element when hjojw is set.
 */
using System.Xml;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.Net.Services
{
    internal class ElementName : brpds
    {
        public static ElementName GetOrCreate(string name, string ns)
        {
            // The key joins namespace and name with a slash, so name "a" in namespace "urn:x" is
            // looked up as "urn:x/a".
            ElementName element = hnyek.wtspy<ElementName>(ns + "/" + name);
            if (element == null)
            {
                element = new ElementName(name, ns);
                hnyek.oowzj(element);
            }
            return element;
        }

        public ElementName(string name, string ns):base(name, ns)
        {

        }

        public void WriteElement(System.Xml.XmlWriter writer, gkaww context)
        {
            if (hjojw != null)
            {
                // hjojw is the local name and xtbzo the namespace URI; the end element follows at
                // once, so the element is written empty.
                writer.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
            }
            if (hjojw != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
