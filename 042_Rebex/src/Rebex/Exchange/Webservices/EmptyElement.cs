using System.Xml;

namespace Rebex.Exchange.Webservices
{
    ///<summary>Represents an XML element that is written without any content.</summary>
    internal class EmptyElement : ItemInfo
    {
        #region Constructing & Initialization

        /// <summary>Returns the shared instance for the given element, creating and registering it when missing.</summary>
        public static EmptyElement GetOrCreate(string localName, string namespaceUri)
        {
            // The cache key joins namespace and local name with a slash, so "Id" in "urn:a" is
            // found under "urn:a/Id".
            EmptyElement element = ItemInfoCache.Find<EmptyElement>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new EmptyElement(localName, namespaceUri);
                ItemInfoCache.Register(element);
            }
            return element;
        }

        /// <summary>Creates a new instance.</summary>
        public EmptyElement(string localName, string namespaceUri) : base(localName, namespaceUri) { }

        #endregion
        #region Writing

        /// <summary>Writes the element into the XML using the specified <see cref="System.Xml.XmlWriter"/>.</summary>
        public void WriteXml(System.Xml.XmlWriter _writer, ItemInfoContext _context)
        {
            // A null local name writes nothing at all, neither start nor end tag.
            if (LocalName != null)
            {
                _writer.WriteStartElement(Namespaces.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            if (LocalName != null)
            {
                // Nothing is written between start and end, so XmlWriter emits the short
                // self-closing form.
                _writer.WriteEndElement();
            }
        }

        #endregion
    }
}
