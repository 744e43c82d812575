/*
 * Builds element names from a local name and a namespace URI, reusing an instance found by lookup
 * before creating and registering a new one, and writes such a name as an empty XML element.
 */
using System.Net.Mail;
using yplzm;
using vqzkw;
using ahnws;

namespace yplzm {
    internal class QualifiedElementName : ijiyd {
        public static QualifiedElementName GetOrCreate(string name, string namespaceUri) {
            // The lookup key joins the namespace and the name with a slash, so the name "item" in
            // "urn:a" is looked up as "urn:a/item".
            QualifiedElementName @as = vqeau.ztdaj<QualifiedElementName>(namespaceUri + "/" + name);
            if (@as == null) {
                @as = new QualifiedElementName(name, namespaceUri);
                vqeau.yvvsd(@as);
            }
            return @as;
        }

        public QualifiedElementName(string name, string namespaceUri) : base(name, namespaceUri) {
        }

        // Writes this name as an empty element, using the prefix registered for its namespace.
        public void WriteEmptyElement(System.Xml.XmlWriter writer, gsmqy context) {
            // When zqjae is null, nothing is written. The same check guards the end call, so start
            // and end always stay paired.
            if (this.zqjae != null) {
                writer.WriteStartElement(hfhmo.gcrgm(mwoor), zqjae, mwoor);
            }

            if (this.zqjae != null) {
                writer.WriteEndElement();
            }
        }
    }
}
