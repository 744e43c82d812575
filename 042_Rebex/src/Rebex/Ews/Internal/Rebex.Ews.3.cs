/*
 * Writes an item's start date as an EWS StartDate element, optionally wrapped, and reuses one
 * definition per name and namespace via a cache.
 */
using System;
using System.Xml;
#nullable disable

namespace Rebex.Ews.Internal
{
    internal class StartDatePropertyDefinition : PropertyDefinition
    {
        /// <summary>
        /// Keys the cache as namespace, slash, name; only a miss creates and adds a new instance.
        /// </summary>
        public static StartDatePropertyDefinition GetInstance(string name, string namespaceUri) { StartDatePropertyDefinition definition = PropertyDefinitionCache.Find<StartDatePropertyDefinition>(namespaceUri + "/" + name); if (definition == null) { definition = new StartDatePropertyDefinition(name, namespaceUri); PropertyDefinitionCache.Add(definition); } return definition; }
        public StartDatePropertyDefinition(string name, string namespaceUri) : base(name, namespaceUri) { }
        public void WriteValue(System.Xml.XmlWriter writer, ItemData item)
        {
            // A null ElementName writes StartDate bare; otherwise this wrapper must be closed
            // below.
            if (ElementName != null) { writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri); }
            XmlValueWriter.WriteElement(writer, item.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeFormat.DateTime);
            if (ElementName != null) { writer.WriteEndElement(); }
        }
    }// class
}// namespace
