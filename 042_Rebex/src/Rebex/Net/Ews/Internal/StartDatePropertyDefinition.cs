/*
 * Writes an item's start date as a StartDate element, keeping one shared definition per namespace
 * and name in a cache.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
namespace Rebex.Net.Ews.Internal {
internal class StartDatePropertyDefinition: PropertyDefinition {
public static StartDatePropertyDefinition GetInstance(string name, string namespaceUri){
// The cache key joins namespace and name, so namespace "urn:x" and name "Start" give
// "urn:x/Start".
StartDatePropertyDefinition definition = PropertyDefinitionCache.Find<StartDatePropertyDefinition>(namespaceUri + "/" + name);
if (definition == null) {
definition = new StartDatePropertyDefinition(name, namespaceUri);
PropertyDefinitionCache.Add(definition);
}
return definition;
}
public StartDatePropertyDefinition(string name, string namespaceUri): base(name, namespaceUri){
}
public void WriteValue(XmlWriter writer, ItemProperties item){
// A set container name wraps StartDate in that element, which the matching end call closes.
if (ContainerElementName != null) {
writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), ContainerElementName, NamespaceUri);
}
// StartDate always uses the fixed types namespace, not NamespaceUri.
XmlValueWriter.WriteDateTime(writer, item.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeValueFormat.DateTime);
if (ContainerElementName != null) {
writer.WriteEndElement();
}
}
}
}
