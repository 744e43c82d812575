/*
 * Writes a GetHoldOnMailboxes response inside an optional wrapper element: first the shared
 * response-message fields, then at most one MailboxHoldResult element.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for a response holding a 'MailboxHoldResult' element.</summary>
	internal class GetHoldOnMailboxesResponseSerializer : XSerializer<GetHoldOnMailboxesResponse>
	{
		private ResponseMessageSerializer responseSerializer;
		
		private MailboxHoldResultSerializer holdResultSerializer;
		
		public static GetHoldOnMailboxesResponseSerializer GetInstance(string elementName, string xmlNamespace)
		{
			GetHoldOnMailboxesResponseSerializer result = SerializerCache.Get<GetHoldOnMailboxesResponseSerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new GetHoldOnMailboxesResponseSerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public GetHoldOnMailboxesResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// A null element name makes ResponseMessageSerializer write its fields without a tag
			// of its own, directly into this response element.
			responseSerializer = ResponseMessageSerializer.GetInstance(null, xmlNamespace);
		}
		
		public override void Serialize(XmlWriter writer, GetHoldOnMailboxesResponse value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			// Runs before the result so the response-message fields precede MailboxHoldResult in
			// the output.
			responseSerializer.Serialize(writer, value);
			
			// The result element uses the messages namespace, though MailboxHoldResultSerializer
			// writes its own children in the types namespace; a null result writes nothing.
			if (value.MailboxHoldResult != null)
			{
				holdResultSerializer = MailboxHoldResultSerializer.GetInstance("MailboxHoldResult", "http://schemas.microsoft.com/exchange/services/2006/messages");
				
				holdResultSerializer.Serialize(writer, value.MailboxHoldResult);
			}
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
