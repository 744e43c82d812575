/*
 * Writes an item's mtpea value as an Exchange types StartDate element, optionally inside a wrapper
 * element; ektfs reuses one registered instance per name and namespace.
 */
using System.Xml;

namespace bxolu
{
    class kzqsg : aibjm
    {
        public static kzqsg ektfs(string name, string namespaceUri)
        {
            // The lookup key is the namespace and name joined by a slash; a null result creates
            // and registers a new instance.
            kzqsg obj = nuvlq.vfvsy<kzqsg>(namespaceUri + "/" + name);
            if (obj == null)
            {
                obj = new kzqsg(name, namespaceUri);
                nuvlq.ycxsy(obj);
            }
            return obj;
        }

        public kzqsg(string name, string namespaceUri)
            : base(name, namespaceUri)
        {
        }

        public void mnjov(XmlWriter writer, tzmet item)
        {
            // The wrapper is written only when yrkgy is set, so the end element below uses the
            // same check to keep the XML balanced.
            if (yrkgy != null)
            {
                writer.WriteStartElement(qaxom.bdpcl(zcrna), yrkgy, zcrna);
            }

            teluo.atovd(writer, item.mtpea, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", yqnpt.zxrjy);

            if (yrkgy != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
