using System.Net.Mail;
using System.Xml;

namespace Rebex.Exchange
{
    /// <summary>
    /// Writes one body together with the list of attributions for it. Used for each entry of
    /// Persona.Bodies.
    /// </summary>
    internal class BodyContentAttributedValueValueParser : XmlTypeParser<BodyContentAttributedValue>
    {
        /// <summary>
        /// This field holds the cached body parser fetched during the last write.
        /// </summary>
        private BodyContentValueParser _valueValueParser;

        public BodyContentAttributedValueValueParser(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// Gets instance of <see cref="BodyContentAttributedValueValueParser"/> from cache or creates a new one.
        /// </summary>
        /// <param name="elementName">Name of the XML element in the source document.</param>
        /// <param name="xmlNamespace">XML namespace of the XML element in the source document.</param>
        /// <returns>Instance of <see cref="BodyContentAttributedValueValueParser"/> from cache or a newly created one.</returns>
        public static BodyContentAttributedValueValueParser GetInstance(string elementName, string xmlNamespace)
        {
            // The cache key has the form namespace + "/" + element name. Persona bodies therefore
            // always resolve to the instance keyed ".../BodyContentAttributedValue".
            var cacheKey = xmlNamespace + "/" + elementName;
            var instance = Services.Get<BodyContentAttributedValueValueParser>(cacheKey);
            if (instance == null)
            {
                instance = new BodyContentAttributedValueValueParser(elementName, xmlNamespace);
                Services.Put(instance);
            }
            return instance;
        }

        /// <summary>
        /// value must not be null, because both of its members are read. When ElementName is null,
        /// only the children are written.
        /// </summary>
        public override void WriteToXml(XmlWriter xmlWriter, BodyContentAttributedValue value)
        {
            // write start element tag
            if (ElementName != null)
                xmlWriter.WriteStartElement(XmlNamespaces.GetPrefix(XmlNamespace), ElementName, XmlNamespace);

            // value
            if (value.Value != null)
            {
                // When Value is null, no Value element is written at all.
                _valueValueParser = BodyContentValueParser.GetInstance("Value", "http://schemas.microsoft.com/exchange/services/2006/types");
                _valueValueParser.WriteToXml(xmlWriter, value.Value);
            }

            // attributions
            if (value.Attributions != null)
            {
                // The attributions here are plain values, each written as an Attribution element.
                // A null list omits the wrapper, and an empty list writes an empty one.
                xmlWriter.WriteStartElement("t", "Attributions", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (var item in value.Attributions)
                {
                    ValueWriter.Write(xmlWriter, item, "Attribution", "http://schemas.microsoft.com/exchange/services/2006/types", ValueParser.Instance);
                }
                xmlWriter.WriteEndElement();
            }

            // write end element tag
            if (ElementName != null)
                xmlWriter.WriteEndElement();
        }
    }
}
