/*
 * Writes the Format value from a FormatSettings as an XML element, optionally wrapped in this
 * descriptor's own element, and reuses instances through a cache keyed by namespace and name.
 */
using Rebex.Ews.Xml;

namespace Rebex.Ews.Serialization
{
    internal class FormatElement : ElementDescriptor
    {
        public static FormatElement GetOrCreate(string elementName, string xmlNamespace)
        {
            // The cache key joins namespace and element name with a slash, so name "Body" in
            // namespace "ns" is looked up as "ns/Body".
            FormatElement element = ElementCache.Find<FormatElement>(xmlNamespace + "/" + elementName);
            if (element == null)
            {
                element = new FormatElement(elementName, xmlNamespace);
                ElementCache.Add(element);
            }
            return element;
        }

        public FormatElement(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public void Write(System.Xml.XmlWriter writer, FormatSettings settings)
        {
            // A null element name writes the Format child with no wrapper; this check and the one
            // before WriteEndElement must stay matched.
            if (ElementName != null)
            {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), ElementName, Namespace);
            }
            XmlHelper.WriteEnumElement(writer, settings.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", EwsConstants.TypesPrefixMode);
            if (ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
