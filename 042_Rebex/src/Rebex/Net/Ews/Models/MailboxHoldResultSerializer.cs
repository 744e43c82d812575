/*
 * Writes a MailboxHoldResult as an optional wrapper element holding HoldId, Query and a
 * MailboxHoldStatuses list whose items go through MailboxHoldStatusSerializer. Both the get-hold
 * and set-hold response serializers request this serializer under the messages namespace, while
 * the children written here stay in the types namespace.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for the 'MailboxHoldResult' element.</summary>
	internal class MailboxHoldResultSerializer : XSerializer<MailboxHoldResult>
	{
		/// <summary>
		/// Assigned from the cache for each status item inside Serialize rather than in the
		/// constructor.
		/// </summary>
		private MailboxHoldStatusSerializer holdStatusSerializer;
		
		public static MailboxHoldResultSerializer GetInstance(string elementName, string xmlNamespace)
		{
			MailboxHoldResultSerializer result = SerializerCache.Get<MailboxHoldResultSerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new MailboxHoldResultSerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public MailboxHoldResultSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		
		public override void Serialize(XmlWriter writer, MailboxHoldResult value)
		{
			// ElementName decides whether a wrapper tag is opened here and closed at the end; both
			// checks must stay in step.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			XmlValueWriter.WriteString(writer, value.HoldId, "HoldId", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteString(writer, value.Query, "Query", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			
			// A null list writes no MailboxHoldStatuses element; an empty list writes an empty
			// one.
			if (value.MailboxHoldStatuses != null)
			{
				writer.WriteStartElement("t", "MailboxHoldStatuses", "http://schemas.microsoft.com/exchange/services/2006/types");
				
				foreach (var item in value.MailboxHoldStatuses)
				{
					holdStatusSerializer = MailboxHoldStatusSerializer.GetInstance("MailboxHoldStatus", "http://schemas.microsoft.com/exchange/services/2006/types");
					
					holdStatusSerializer.Serialize(writer, item);
				}
				
				writer.WriteEndElement();
			}
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
