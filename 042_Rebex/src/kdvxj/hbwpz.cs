/*
 * Returns the element registered under a namespace and local name, creating and registering one if
 * the lookup finds none, and writes it as an XML element with no content.
 */
using System.Xml;
using System.Xml.Schema;

namespace kdvxj
{
        internal class hbwpz : gtmwp
        {
                public static hbwpz ienjo(string localName, string namespaceUri)
                {
                        // The lookup key joins namespace and local name with a slash, so "urn:a"
                        // and "b" give "urn:a/b".
                        hbwpz element = qxixe.pkjiu<hbwpz>(namespaceUri + "/" + localName);
                        if (element == null)
                        {
                                element = new hbwpz(localName, namespaceUri);
                                qxixe.vsqbl(element);
                        }
                        return element;
                }

                public hbwpz(string localName, string namespaceUri) : base(localName, namespaceUri)
                {
                }

                public void qepzy(XmlWriter writer, eqkhr context)
                {
                        if (this.wfsfa != null)
                        {
                                // xslyp supplies both the namespace and the prefix lookup, and
                                // wfsfa the local name.
                                writer.WriteStartElement(sdppl.grrwr(xslyp), this.wfsfa, this.xslyp);
                        }
                        // The end tag is written under the same check as the start tag, so the
                        // element stays empty.
                        if (this.wfsfa != null)
                        {
                                writer.WriteEndElement();
                        }
                }
        }
}
