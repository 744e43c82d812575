/*
 * Provides shared element descriptors keyed by namespace and local name, each writable as an empty
 * XML element.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using jcgbt;

namespace jcgbt
{
    internal class SimpleElement : seqty
    {
        /// <summary>
        /// Reuses the instance registered under namespaceUri + "/" + localName, such as
        /// "urn:a/item"; on a miss it creates and registers one.
        /// </summary>
        public static SimpleElement GetInstance(string localName, string namespaceUri)
        {
            SimpleElement element = zbsjj.xnltw<SimpleElement>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new SimpleElement(localName, namespaceUri);
                zbsjj.fbptp(element);
            }
            return element;
        }

        public SimpleElement(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void WriteTo(XmlWriter writer, smbnr context)
        {
            // When qrzii is null nothing is written; otherwise an empty element uses qrzii as
            // local name and xpwoc as namespace.
            if (qrzii != null) { writer.WriteStartElement(bldbr.viill(xpwoc), qrzii, xpwoc); }
            if (qrzii != null) { writer.WriteEndElement(); }
        }
    }
}
