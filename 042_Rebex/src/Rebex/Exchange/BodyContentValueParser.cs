using System.Net.Mail;
using System.Xml;

namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a body's content and its body type as two sibling elements, content first.
    /// </summary>
    internal class BodyContentValueParser : XmlTypeParser<BodyContent>
    {
        /// <summary>
        /// A null elementName leaves out the wrapping element.
        /// </summary>
        public BodyContentValueParser(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// Gets instance of <see cref="BodyContentValueParser"/> from cache or creates a new one.
        /// </summary>
        /// <param name="elementName">Name of the XML element in the source document.</param>
        /// <param name="xmlNamespace">XML namespace of the XML element in the source document.</param>
        /// <returns>Instance of <see cref="BodyContentValueParser"/> from cache or a newly created one.</returns>
        public static BodyContentValueParser GetInstance(string elementName, string xmlNamespace)
        {
            // The cache key is namespace + "/" + element name. The body wrapper asks for "Value",
            // so it shares one instance under that key.
            var cacheKey = xmlNamespace + "/" + elementName;
            var instance = Services.Get<BodyContentValueParser>(cacheKey);
            if (instance == null)
            {
                instance = new BodyContentValueParser(elementName, xmlNamespace);
                Services.Put(instance);
            }
            return instance;
        }

        /// <summary>
        /// value must not be null. Both members are always passed to ValueWriter, with no check
        /// here on whether they are set.
        /// </summary>
        public override void WriteToXml(XmlWriter xmlWriter, BodyContent value)
        {
            // write start element tag
            if (ElementName != null)
                xmlWriter.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);

            // value
            ValueWriter.Write(xmlWriter, value.Value, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // body type
            ValueWriter.Write(xmlWriter, value.BodyType, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);

            // write end element tag
            if (ElementName != null)
                xmlWriter.WriteEndElement();
        }
    }
}
