/*
 * Writes a SetHoldOnMailboxes response the same way as the get-hold response, inside an optional
 * wrapper element: first the shared response-message fields, then an optional MailboxHoldResult
 * element in the messages namespace.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for a response holding a 'MailboxHoldResult' element.</summary>
	internal class SetHoldOnMailboxesResponseSerializer : XSerializer<SetHoldOnMailboxesResponse>
	{
		private ResponseMessageSerializer responseSerializer;
		
		/// <summary>
		/// Assigned from the cache only when a result is present.
		/// </summary>
		private MailboxHoldResultSerializer holdResultSerializer;
		
		public static SetHoldOnMailboxesResponseSerializer GetInstance(string elementName, string xmlNamespace)
		{
			SetHoldOnMailboxesResponseSerializer result = SerializerCache.Get<SetHoldOnMailboxesResponseSerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new SetHoldOnMailboxesResponseSerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public SetHoldOnMailboxesResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Requested with a null element name so the shared fields are written without their
			// own tag; the cache key is the namespace plus a lone slash.
			responseSerializer = ResponseMessageSerializer.GetInstance(null, xmlNamespace);
		}
		
		public override void Serialize(XmlWriter writer, SetHoldOnMailboxesResponse value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			responseSerializer.Serialize(writer, value);
			
			// When MailboxHoldResult is null, only the response-message fields are written.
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
