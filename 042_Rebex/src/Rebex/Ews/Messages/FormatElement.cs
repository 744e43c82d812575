/*
 * Writes the format from FormatOptions as a typed Format value, wrapped in this element's start
 * and end tags when it has a local name, and shares instances through a cache.
 */
#pragma warning disable 108

namespace Rebex.Ews.Messages
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using Rebex.Ews;

    internal class FormatElement : XmlElementName
    {
        public static FormatElement Get(string name, string ns)
        {
            // The cache key joins namespace and name with a slash, e.g. "ns" and "Body" give
            // "ns/Body".
            FormatElement element = XmlElementNameCache.Find<FormatElement>(ns + "/" + name);
            if (element == null)
            {
                element = new FormatElement(name, ns);
                XmlElementNameCache.Add(element);
            }
            return element;
        }

        public FormatElement(string name, string ns) : base(name, ns)
        {
        }

        public void WriteXml(XmlWriter writer, FormatOptions options)
        {
            // With a null local name, Format goes straight into the writer's current element.
            if (this.LocalName != null)
            {
                writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
            }
            XmlWriterHelper.WriteValue(writer, (Enum)options.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueMode.Typed);
            // Mirrors the start condition so tags stay balanced.
            if (this.LocalName != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
