/*
 * Maps an XML element name to one shared instance and writes it as an element with no content.
 * GetOrCreate looks the name up in XmlNameRegistry and creates and registers a new one only when
 * none is found.
 */
using System.Xml;
#pragma warning disable 1591

namespace Rebex.Ews.Serialization
{
    #region Using Directives
    #endregion

    internal class ElementName : XmlNameBase
    {

        #region Static Fields
        #endregion

        #region Instance Fields
        #endregion

        #region Methods

        public static ElementName GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, so "urn:a" and "Item"
            // give "urn:a/Item".
            ElementName a = XmlNameRegistry.Find<ElementName>(namespaceUri + "/" + localName);
            if (a == null)
            {
                a = new ElementName(localName, namespaceUri);
                XmlNameRegistry.Register(a);
            }
            return a;
        }

        #endregion

        #region Constructors
        public ElementName(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }
        #endregion

        #region Instance Methods

        public void WriteEmpty(XmlWriter writer, XmlWriteContext context)
        {
            // With a null LocalName nothing is written; the start and end checks match, so the
            // writer's nesting stays balanced.
            if (this.LocalName != null)
            {
                // The prefix is looked up from the namespace URI.
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
            }
            if (this.LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
