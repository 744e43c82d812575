/*
 * Writes an empty XML element, sharing one cached instance per namespace and name.
 */
namespace Ews.Serialization {
internal class EmptyElement : ElementBase {
public static EmptyElement Get(string name, string xmlNamespace) {
// Cache key joins namespace and name with a slash: "urn:a" and "Id" give "urn:a/Id".
EmptyElement element = ElementCache.Find<EmptyElement>(xmlNamespace+"/"+name);
if (element==null) {
element = new EmptyElement(name,xmlNamespace);
ElementCache.Add(element);
}
return element;
}
public EmptyElement(string elementName,string xmlNamespace) : base(elementName,xmlNamespace) {
}
public void Write(System.Xml.XmlWriter writer,WriterContext context) {
// With a null LocalName nothing is written.
if (LocalName!=null) {
writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri),LocalName,NamespaceUri);
}
if (LocalName!=null) {
writer.WriteEndElement();
}
}
}
}
