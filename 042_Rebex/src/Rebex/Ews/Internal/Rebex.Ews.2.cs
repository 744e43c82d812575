/*
 * Looks up element names in NameCache under the key namespace URI, slash, local name, creating and
 * adding one when none is found, and writes an element with no content under the prefix mapped to
 * its namespace.
 */
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Authentication.ExtendedProtection;
using System.Xml;

namespace Rebex.Ews.Internal {
    internal class QualifiedElementName : QualifiedNameBase {
        public static QualifiedElementName Get(string localName, string namespaceUri) {
            QualifiedElementName element = NameCache.Find<QualifiedElementName>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new QualifiedElementName(localName, namespaceUri);
                NameCache.Add(element);
            }
            return element;
        }

        public QualifiedElementName(string localName, string namespaceUri) : base(localName, namespaceUri) {
        }

        /// <summary>
        /// Start and end are written back to back, so the element comes out empty; with a null
        /// LocalName neither call runs and nothing is written.
        /// </summary>
        public void WriteEmpty(XmlWriter writer, SerializationContext context) {
            if (LocalName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }

            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
