/*
 * Writes two Exchange Web Services XML structures: a sort order holding an Order enum element, and
 * a field path holding one of three field URI kinds. Serializers come from GetInstance, which
 * caches them under "namespace/name". Each Write wraps its content in its own element only when
 * ElementName is set.
 */
namespace EwsSerialization
{
internal class FieldOrderSerializer : XmlTypeSerializer
{
/// <summary>
/// The cache key joins namespace and name, so "ns" and "FieldOrder" give "ns/FieldOrder"; on a miss
/// a new serializer is built and added, and later calls with the same pair get that instance.
/// </summary>
public static FieldOrderSerializer GetInstance(string elementName,string elementNamespace)
{
FieldOrderSerializer serializer=SerializerCache.Get<FieldOrderSerializer>(elementNamespace+"/"+elementName);
if(serializer==null)
{
serializer=new FieldOrderSerializer(elementName,elementNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public FieldOrderSerializer(string elementName,string elementNamespace) : base(elementName,elementNamespace)
{
}
public void Write(System.Xml.XmlWriter writer,FieldOrder value)
{
// When ElementName is null, only the inner content is written, into whatever element the caller
// has open; this check and the one before WriteEndElement must match.
if(ElementName!=null)
{
writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace),ElementName,ElementNamespace);
}
XmlValueWriter.WriteEnumElement(writer,value.Order,"Order","http://schemas.microsoft.com/exchange/services/2006/types",XmlWriteOptions.Default);
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
internal class FieldPathSerializer : XmlTypeSerializer
{
/// <summary>
/// These fields hold the last child serializer fetched and are reassigned on each matching Write
/// call.
/// </summary>
private IndexedFieldUriSerializer indexedFieldSerializer;
private ExtendedFieldUriSerializer extendedFieldSerializer;
private FieldUriSerializer fieldSerializer;
public static FieldPathSerializer GetInstance(string elementName,string elementNamespace)
{
FieldPathSerializer serializer=SerializerCache.Get<FieldPathSerializer>(elementNamespace+"/"+elementName);
if(serializer==null)
{
serializer=new FieldPathSerializer(elementName,elementNamespace);
SerializerCache.Add(serializer);
}
return serializer;
}
public FieldPathSerializer(string elementName,string elementNamespace) : base(elementName,elementNamespace)
{
}
public void Write(System.Xml.XmlWriter writer,FieldPathChoice value)
{
if(ElementName!=null)
{
writer.WriteStartElement(XmlPrefixes.GetPrefix(ElementNamespace),ElementName,ElementNamespace);
}
// A null Path writes an empty wrapper element, or nothing at all when ElementName is null.
if(value.Path!=null)
{
// The exact-type checks mean a subclass of these URI types matches none of them and writes no
// child element.
if(value.Path.GetType()==typeof(IndexedFieldUri))
{
indexedFieldSerializer=IndexedFieldUriSerializer.GetInstance("IndexedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
indexedFieldSerializer.Write(writer,(IndexedFieldUri)(object)value.Path);
}
if(value.Path.GetType()==typeof(ExtendedFieldUri))
{
extendedFieldSerializer=ExtendedFieldUriSerializer.GetInstance("ExtendedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
extendedFieldSerializer.Write(writer,(ExtendedFieldUri)(object)value.Path);
}
if(value.Path.GetType()==typeof(FieldUri))
{
fieldSerializer=FieldUriSerializer.GetInstance("FieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
fieldSerializer.Write(writer,(FieldUri)(object)value.Path);
}
}
if(ElementName!=null)
{
writer.WriteEndElement();
}
}
}
}
