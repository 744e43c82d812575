using System.Xml;
namespace uspns
{
    /// <summary>
    /// This class represents an XML element identified by its name and namespace.
    /// </summary>
    internal class SimpleElement : ihqwy
    {
        /// <summary>
        /// Searches the cache for the element with the specified name and namespace and creates and caches it when it is missing.
        /// </summary>
        /// <param name="elementName">The element name.</param>
        /// <param name="xmlNamespace">The element namespace.</param>
        /// <returns>The cached or newly created element.</returns>
        public static SimpleElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // The key joins the namespace and the name with '/', so the same pair always looks up
            // the same entry.
            SimpleElement element = xgoad.qcjmw<SimpleElement>(xmlNamespace + '/' + elementName);
            if (null == element)
            {
                element = new SimpleElement(elementName, xmlNamespace);
                // Registered so later calls with this pair return this instance.
                xgoad.gqsmz(element);
            }

            return element;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleElement"/> class.
        /// </summary>
        /// <param name="elementName">The element name.</param>
        /// <param name="xmlNamespace">The element namespace.</param>
        public SimpleElement(string elementName, string xmlNamespace)
        : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// Writes XML representation of this object.
        /// </summary>
        /// <param name="xmlWriter">XML writer.</param>
        /// <param name="context">EWS serialization context.</param>
        public void WriteXml(XmlWriter xmlWriter, yygtv context)
        {
            if (null != niikv)
            {
                // The start and end are written under the same null check on niikv, so an end tag
                // is never written without its start. When niikv is null, nothing is written.
                xmlWriter.WriteStartElement(kfprf.fjrul(fucnx), niikv, fucnx);
            }
            if (null != niikv)
            {
                xmlWriter.WriteEndElement();
            }
        }
    }
}
