/*
 * Looks up an element-name object by namespace and name, creating and registering one if none is
 * found, and can write it as an empty XML element.
 */
using System.Xml;
namespace yplzm {
    class ElementName : ijiyd {
        public static ElementName Get(string name, string ns) {
            // The key is namespace, slash, name: ns "urn:a" and name "b" give "urn:a/b".
            ElementName element = vqeau.ztdaj<ElementName>(ns + "/" + name);
            if (element == null) {
                element = new ElementName(name, ns);
                vqeau.yvvsd(element);
            }
            return element;
        }
        public ElementName(string name, string ns)
            : base(name, ns) {
        }
        public void WriteEmptyElement(XmlWriter writer, mwvyd context) {
            // When zqjae is null nothing is written. Otherwise the start and end calls together
            // produce an element with no content.
            if (zqjae != null) {
                writer.WriteStartElement(hfhmo.gcrgm(mwoor), zqjae, mwoor);
            }
            if (zqjae != null) {
                writer.WriteEndElement();
            }
        }
    }
}
