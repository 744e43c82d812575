/*
 * Writes a DirectoryObjectReference to XML, wrapped in its own element only when ElementName is
 * non-null. Its only child is ExternalDirectoryObjectId in the types namespace, passed to
 * SerializerHelper as ElementOptions.Optional.
 */
using System.Xml;




namespace Rebex.Ews.Serialization{internal class DirectoryObjectReferenceContractSerializer:ContractSerializer<DirectoryObjectReference>{public static DirectoryObjectReferenceContractSerializer GetInstance(string elementName,string ns){DirectoryObjectReferenceContractSerializer serializer=SerializerCache.Get<DirectoryObjectReferenceContractSerializer>(ns+"/"+elementName);
// On a cache miss a new serializer is built and added, so later calls with the same namespace and
// element name get that instance.
if(serializer==null){serializer=new DirectoryObjectReferenceContractSerializer(elementName,ns);SerializerCache.Add(serializer);}return serializer;}public DirectoryObjectReferenceContractSerializer(string elementName,string ns):base(elementName,ns){}public override void Serialize(XmlWriter writer,
DirectoryObjectReference value){if(ElementName!=null){writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace),ElementName,Namespace);}SerializerHelper.WriteElement(writer,value.ExternalDirectoryObjectId,"ExternalDirectoryObjectId",
"http://schemas.microsoft.com/exchange/services/2006/types",ElementOptions.Optional);if(ElementName!=null){writer.WriteEndElement();}}}}
