using System.Xml;




namespace Rebex.Ews.Serialization{internal class FreeBusyResponseContractSerializer:ContractSerializer<FreeBusyResponse>{private ResponseMessageContractSerializer responseMessageSerializer;private FreeBusyViewContractSerializer freeBusyViewSerializer;public static FreeBusyResponseContractSerializer GetInstance(string
elementName,string ns){FreeBusyResponseContractSerializer serializer=SerializerCache.Get<FreeBusyResponseContractSerializer>(ns+"/"+elementName);if(serializer==null){serializer=new FreeBusyResponseContractSerializer(elementName,ns);SerializerCache.Add(serializer);}return serializer;}public FreeBusyResponseContractSerializer(
string elementName,string ns):base(elementName,ns){}public override void Serialize(XmlWriter writer,FreeBusyResponse value){if(ElementName!=null){writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace),ElementName,Namespace);
}if(value.ResponseMessage!=null){responseMessageSerializer=ResponseMessageContractSerializer.GetInstance("ResponseMessage","http://schemas.microsoft.com/exchange/services/2006/messages");responseMessageSerializer.Serialize(writer,value.ResponseMessage);
}if(value.FreeBusyView!=null){freeBusyViewSerializer=FreeBusyViewContractSerializer.GetInstance("FreeBusyView","http://schemas.microsoft.com/exchange/services/2006/messages");freeBusyViewSerializer.Serialize(writer,value.FreeBusyView);}if(ElementName!=null){writer.WriteEndElement();}}}}
