using System.Xml;
namespace Rebex.Exchange{internal class EmptyElementType:VPR{public
EmptyElementType(string name,string ns):base(name,ns){}public static EmptyElementType GetOrCreate(string name,string ns){EmptyElementType
type=NA.Z<EmptyElementType>(ns+"/"+name);if(type==null){type=new EmptyElementType(name,ns);NA.T(type);}return type;
}public void Write(XmlWriter writer,CXK context){if(ElementName!=null){writer.WriteStartElement(
WBR.O(XmlNamespace),ElementName,XmlNamespace);}if(ElementName!=null){writer.
WriteEndElement();}}}}
