/*
 * Writes a GetUserAvailabilityResponse to XML. GetInstance returns the serializer cached under the
 * key ns + "/" + elementName, creating and caching one on a miss. Serialize opens its own element
 * only when ElementName is non-null, so a caller can embed the content in an element it has
 * already opened. If FreeBusyResponseArray is set, each entry goes inside one
 * m:FreeBusyResponseArray element, and an empty array still writes that empty element.
 */
using System.Xml;




namespace Rebex.Ews.Serialization{internal class GetUserAvailabilityResponseContractSerializer:ContractSerializer<GetUserAvailabilityResponse>{private FreeBusyResponseContractSerializer freeBusyResponseSerializer;private SuggestionsResponseContractSerializer suggestionsResponseSerializer;public static GetUserAvailabilityResponseContractSerializer GetInstance(string elementName,
string ns){GetUserAvailabilityResponseContractSerializer serializer=SerializerCache.Get<GetUserAvailabilityResponseContractSerializer>(ns+"/"+elementName);if(serializer==null){serializer=new GetUserAvailabilityResponseContractSerializer(elementName,ns);SerializerCache.Add(serializer);}return serializer;}public GetUserAvailabilityResponseContractSerializer(string elementName,string ns)
:base(elementName,ns){}public override void Serialize(XmlWriter writer,GetUserAvailabilityResponse value){if(ElementName!=null){writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace),ElementName,Namespace);}if(value.FreeBusyResponseArray!=null)
{writer.WriteStartElement("m","FreeBusyResponseArray","http://schemas.microsoft.com/exchange/services/2006/messages");foreach(FreeBusyResponse response in value.FreeBusyResponseArray)
{freeBusyResponseSerializer=FreeBusyResponseContractSerializer.GetInstance("FreeBusyResponse","http://schemas.microsoft.com/exchange/services/2006/messages");freeBusyResponseSerializer.Serialize(writer,response);}writer.WriteEndElement();}
// The suggestions come after the free/busy array because the XML follows the order of the code. A
// null SuggestionsResponse writes nothing.
if(value.SuggestionsResponse!=null){suggestionsResponseSerializer=SuggestionsResponseContractSerializer.GetInstance("SuggestionsResponse","http://schemas.microsoft.com/exchange/services/2006/messages");suggestionsResponseSerializer.Serialize(writer,value.SuggestionsResponse);
}if(ElementName!=null){writer.WriteEndElement();}}}}
