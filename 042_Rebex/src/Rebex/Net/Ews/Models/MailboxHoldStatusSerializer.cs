/*
 * Writes one MailboxHoldStatus as an optional wrapper element with Mailbox, Status and
 * AdditionalInfo children in the types namespace; Status goes through XmlValueWriter.WriteEnum and
 * the other two are written as strings.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for the 'MailboxHoldStatus' element.</summary>
	internal class MailboxHoldStatusSerializer : XSerializer<MailboxHoldStatus>
	{
		public static MailboxHoldStatusSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// Keyed by namespace, slash and element name, for example the types namespace plus
			// "/MailboxHoldStatus" when MailboxHoldResultSerializer asks; a miss builds and
			// registers a new instance.
			MailboxHoldStatusSerializer result = SerializerCache.Get<MailboxHoldStatusSerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new MailboxHoldStatusSerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public MailboxHoldStatusSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		
		public override void Serialize(XmlWriter writer, MailboxHoldStatus value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			// Each value is passed with OmitIfNull, and the calls run in the order the children
			// appear in the output.
			XmlValueWriter.WriteString(writer, value.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteEnum(writer, value.Status, "Status", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteString(writer, value.AdditionalInfo, "AdditionalInfo", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
