/*
 * Writes a MailboxQuery as an optional wrapper element holding the Query string and then a
 * MailboxSearchScopes list; MailboxSearchScopeSerializer writes each item as a MailboxSearchScope
 * element in the types namespace.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for the 'MailboxQuery' element.</summary>
	internal class MailboxQuerySerializer : XSerializer<MailboxQuery>
	{
		/// <summary>
		/// Refetched from SerializerCache for every scope item inside Serialize and kept in this
		/// field.
		/// </summary>
		private MailboxSearchScopeSerializer searchScopeSerializer;
		
		public static MailboxQuerySerializer GetInstance(string elementName, string xmlNamespace)
		{
			MailboxQuerySerializer result = SerializerCache.Get<MailboxQuerySerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new MailboxQuerySerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public MailboxQuerySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		
		public override void Serialize(XmlWriter writer, MailboxQuery value)
		{
			// With ElementName null, the query and scopes are written straight into the caller's
			// open element.
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			XmlValueWriter.WriteString(writer, value.Query, "Query", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			
			// Query is written before the list; a null list writes no MailboxSearchScopes element,
			// and an empty list writes an empty one.
			if (value.MailboxSearchScopes != null)
			{
				writer.WriteStartElement("t", "MailboxSearchScopes", "http://schemas.microsoft.com/exchange/services/2006/types");
				
				foreach (var item in value.MailboxSearchScopes)
				{
					searchScopeSerializer = MailboxSearchScopeSerializer.GetInstance("MailboxSearchScope", "http://schemas.microsoft.com/exchange/services/2006/types");
					
					searchScopeSerializer.Serialize(writer, item);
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
