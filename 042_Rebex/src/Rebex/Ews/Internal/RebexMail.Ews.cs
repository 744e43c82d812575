/*
 * Interns element names in a shared cache keyed by namespace and local name, and writes each name
 * as an empty XML element with its namespace prefix.
 */
using System.Xml;
namespace Rebex.Ews.Internal
{internal class EwsElementName:EwsQualifiedName{
public static EwsElementName GetOrCreate(string localName,string namespaceUri){
// The key joins namespace and name with a slash, so "ns" and "Item" give "ns/Item".
EwsElementName a=NameCache.Find<EwsElementName>(namespaceUri+"/"+localName);
if(a==null){
a=new EwsElementName(localName,namespaceUri);
NameCache.Add(a);
}
return a;
}
public EwsElementName(string localName,string namespaceUri):base(localName,namespaceUri){}
public void Write(System.Xml.XmlWriter writer,SerializationContext context){
// A null local name writes nothing at all.
if(LocalName!=null){
writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri),LocalName,NamespaceUri);
}
if(LocalName!=null){
writer.WriteEndElement();
}
}
}
}
