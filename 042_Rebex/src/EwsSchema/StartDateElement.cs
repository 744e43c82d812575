/*
 * Writes a date range's start date as XML, optionally inside a wrapper element, and reuses one
 * instance per name and namespace through a shared cache.
 */
using System;
using System.Xml;

namespace EwsSchema {
    internal class StartDateElement : XmlElementDefinition {
        public static StartDateElement GetOrCreate(string name, string namespaceUri) {
            // The lookup key joins namespace and name with a slash, e.g. "urn:x/Start" for
            // namespace "urn:x" and name "Start".
            StartDateElement element = ElementCache.Find<StartDateElement>(string.Format("{0}/{1}", namespaceUri, name));
            if (element == null) {
                element = new StartDateElement(name, namespaceUri);
                ElementCache.Add(element);
            }
            return element;
        }

        public StartDateElement(string name, string namespaceUri) : base(name, namespaceUri) {
        }
        public void Write(XmlWriter writer, DateRange range) {
            // A null LocalName writes only the inner StartDate element; the matching check below
            // keeps start and end tags balanced.
            if (LocalName != null) {
                writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
            }
            XmlValueWriter.WriteElement(writer, range.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueFormat.DateTime);
            if (LocalName != null) {
                writer.WriteEndElement();
            }
        }
    }
}
