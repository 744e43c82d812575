/*
 * Writes an XML element with no content, keeping one cached instance for each namespace URI and
 * local name pair.
 */
using System.Xml;

namespace Rebex.Ews.Messages{
/// <summary>
/// Get looks in the cache under the namespace URI, a slash and the name, creating and adding an
/// instance only when none is found; Write emits nothing when LocalName is null.
/// </summary>
internal class EmptyElementType:ElementTypeBase{public static EmptyElementType Get(string name,string namespaceUri)
{EmptyElementType type=ElementTypeCache.Find<EmptyElementType>(namespaceUri+"/"+name);if(type==null)
{type=new EmptyElementType(name,namespaceUri);ElementTypeCache.Add(type);}return type;}public EmptyElementType
(string name,string namespaceUri):base(name,namespaceUri){}public void Write(XmlWriter writer,
SerializationContext context){if(LocalName!=null){writer.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri),
LocalName,NamespaceUri);}if(LocalName!=null){writer.WriteEndElement();}}}}
