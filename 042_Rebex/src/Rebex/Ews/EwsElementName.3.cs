/*
 * Looks up or creates and registers a shared element name, and writes that name as an empty XML
 * element.
 */
using System.Xml;
using mcgel;
namespace Rebex.Ews {
    internal class EwsElementName : hxqqu {
        public static EwsElementName GetOrCreate(string localName, string ns) {
            // The key joins ns and localName with a slash, so "a" in "urn:x" gives "urn:x/a".
            EwsElementName name = bjlke.kfyzj<EwsElementName>(ns + "/" + localName);
            if (name == null) {
                name = new EwsElementName(localName, ns);
                bjlke.tddxv(name);
            }
            return name;
        }
        public EwsElementName(string localName, string ns) : base(localName, ns) {
        }
        public void WriteElement(XmlWriter writer, eckyh context) {
            // When npafw is null, nothing is written.
            bool flag = npafw != null;
            if (flag) {
                writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
            }
            if (npafw != null) {
                writer.WriteEndElement();
            }
        }
    }
}
