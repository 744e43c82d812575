namespace Rebex.Exchange
{
    using System.Xml;
    internal class SingletonElement : ITE
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="elementName">XML element name.</param>
        /// <param name="xmlNamespace">Namespace.</param>
        public SingletonElement(string elementName, string xmlNamespace)
        : base(elementName, xmlNamespace)
        { }

        /// <summary>
        /// A singleton factory method.
        /// </summary>
        /// <param name="elementName">XML element name.</param>
        /// <param name="xmlNamespace">Namespace.</param>
        /// <returns>Singleton instance.</returns>
        public static SingletonElement GetInstance(string elementName, string xmlNamespace)
        {
            // The cache key joins namespace and name with "/", so each namespace and element pair
            // maps to one shared instance.
            SingletonElement ret = HO.Q<SingletonElement>(xmlNamespace + "/" + elementName);
            if (ret == null)
            {
                ret = new SingletonElement(elementName, xmlNamespace);
                // Registering the new instance lets later calls with the same pair return it
                // instead of building another.
                HO.M(ret);
            }
            return ret;
        }

        /// <summary>
        /// Write a singleton XML element to the writer passed.
        /// </summary>
        /// <param name="root">Root XML writer.</param>
        /// <param name="owner">Owning item.</param>
        public void WriteTo(XmlWriter root, MCT owner)
        {
            // With a null ElementName nothing is written at all, neither start nor end tag.
            if (ElementName != null)
            {
                root.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
            }
            if (ElementName != null)
            {
                // Closing right after opening yields an empty element with no attributes or
                // content.
                root.WriteEndElement();
            }
        }
    }
}
