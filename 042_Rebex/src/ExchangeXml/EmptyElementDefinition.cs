/*
 * Content-free element definitions, shared through a registry and written as an immediately closed
 * element.
 */
namespace ExchangeXml {
internal class EmptyElementDefinition : QualifiedElementDefinition {
public static EmptyElementDefinition GetOrCreate(string localName , string namespaceUri)
 {
 // The key joins namespace and name, so "urn:a" and "Item" give "urn:a/Item"; a new definition is
 // created and registered only when the lookup returns null.
 EmptyElementDefinition element=ElementRegistry.Find<EmptyElementDefinition>(namespaceUri + "/" + localName); if (element==null)
 { element=new EmptyElementDefinition(localName,namespaceUri); ElementRegistry.Register(element); }return element;}
public EmptyElementDefinition(string localName, string namespaceUri) : base(localName,namespaceUri) {
} public void Write(System.Xml.XmlWriter writer , SerializationContext context)
 {
 // A null LocalName writes nothing; otherwise a start and end are paired with nothing between
 // them.
 if (LocalName!=null) { writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri),LocalName,NamespaceUri); }
 if (LocalName!=null) { writer.WriteEndElement(); }}}}
