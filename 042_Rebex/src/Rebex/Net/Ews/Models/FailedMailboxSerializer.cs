/*
 * Writes a FailedMailbox as an optional wrapper element holding Mailbox, ErrorCode, ErrorMessage
 * and IsArchive, each in the types namespace and passed to XmlValueWriter with OmitIfNull.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for the 'FailedMailbox' element.</summary>
	internal class FailedMailboxSerializer : XSerializer<FailedMailbox>
	{
		public static FailedMailboxSerializer GetInstance(string elementName, string xmlNamespace)
		{
			// Looks the instance up by namespace, a slash and the element name; on a miss it
			// builds one and adds it to SerializerCache, so later calls with the same pair can
			// reuse it.
			FailedMailboxSerializer result = SerializerCache.Get<FailedMailboxSerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new FailedMailboxSerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public FailedMailboxSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		
		public override void Serialize(XmlWriter writer, FailedMailbox value)
		{
			// With a null ElementName no start or end tag is written, and the fields land directly
			// inside whatever element the caller has open.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			XmlValueWriter.WriteString(writer, value.Mailbox, "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteInt32(writer, value.ErrorCode, "ErrorCode", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteString(writer, value.ErrorMessage, "ErrorMessage", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteBoolean(writer, value.IsArchive, "IsArchive", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
