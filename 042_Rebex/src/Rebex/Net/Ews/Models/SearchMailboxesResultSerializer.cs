/*
 * Writes a SearchMailboxesResult as an optional wrapper element. Inside it come, in this order, a
 * SearchQueries list, five scalar fields (ResultType, ItemCount, Size, PageItemCount,
 * PageItemSize), and then the KeywordStats, Items, FailedMailboxes, Refiners and MailboxStats
 * lists. Each list item goes to its own serializer fetched from SerializerCache, and every child
 * element here, list wrappers included, sits in the types namespace with prefix t. The order of
 * the calls in Serialize is the order of children in the output, so moving a block reorders the
 * XML.
 */
using System.Xml;
using Rebex.ServiceModel;

namespace Rebex.Net.Ews.Models
{
	/// <summary>A typed XSerializer class for the 'SearchMailboxesResult' element.</summary>
	internal class SearchMailboxesResultSerializer : XSerializer<SearchMailboxesResult>
	{
		/// <summary>
		/// The six serializer fields each hold the item serializer most recently fetched for one
		/// list; they are assigned only inside Serialize, per item, not in the constructor.
		/// </summary>
		private MailboxQuerySerializer mailboxQuerySerializer;
		
		private KeywordStatisticsSearchResultSerializer keywordStatSerializer;
		
		private SearchPreviewItemSerializer previewItemSerializer;
		
		private FailedMailboxSerializer failedMailboxSerializer;
		
		private SearchRefinerItemSerializer refinerSerializer;
		
		private MailboxStatisticsItemSerializer mailboxStatSerializer;
		
		public static SearchMailboxesResultSerializer GetInstance(string elementName, string xmlNamespace)
		{
			SearchMailboxesResultSerializer result = SerializerCache.Get<SearchMailboxesResultSerializer>(xmlNamespace + "/" + elementName);
			
			while (result is null)
			{
				result = new SearchMailboxesResultSerializer(elementName, xmlNamespace);
				SerializerCache.Add(result);
			}
			
			return result;
		}
		
		
		public SearchMailboxesResultSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}
		
		public override void Serialize(XmlWriter writer, SearchMailboxesResult value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			}
			
			// Each list follows one pattern: null means no list element at all, empty means an
			// empty list element, and otherwise there is one child element per item.
			if (value.SearchQueries != null)
			{
				writer.WriteStartElement("t", "SearchQueries", "http://schemas.microsoft.com/exchange/services/2006/types");
				
				foreach (var item in value.SearchQueries)
				{
					mailboxQuerySerializer = MailboxQuerySerializer.GetInstance("MailboxQuery", "http://schemas.microsoft.com/exchange/services/2006/types");
					
					mailboxQuerySerializer.Serialize(writer, item);
				}
				
				writer.WriteEndElement();
			}
			
			// Enum and integer fields use typed writers: ResultType goes through WriteEnum,
			// ItemCount, Size and PageItemSize through WriteInt64, and PageItemCount through
			// WriteInt32.
			XmlValueWriter.WriteEnum(writer, value.ResultType, "ResultType", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteInt64(writer, value.ItemCount, "ItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteInt64(writer, value.Size, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteInt32(writer, value.PageItemCount, "PageItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			XmlValueWriter.WriteInt64(writer, value.PageItemSize, "PageItemSize", "http://schemas.microsoft.com/exchange/services/2006/types", XmlValueOptions.OmitIfNull);
			
			if (value.KeywordStats != null)
			{
				writer.WriteStartElement("t", "KeywordStats", "http://schemas.microsoft.com/exchange/services/2006/types");
				
				foreach (var item in value.KeywordStats)
				{
					// The element name passed here, KeywordStat, differs from the serializer's
					// type name, so the XML tag follows this string and not the class.
					keywordStatSerializer = KeywordStatisticsSearchResultSerializer.GetInstance("KeywordStat", "http://schemas.microsoft.com/exchange/services/2006/types");
					
					keywordStatSerializer.Serialize(writer, item);
				}
				
				writer.WriteEndElement();
			}
			
			if (value.Items != null)
			{
				writer.WriteStartElement("t", "Items", "http://schemas.microsoft.com/exchange/services/2006/types");
				
				foreach (var item in value.Items)
				{
					// Items are written as SearchPreviewItem elements under the Items wrapper.
					previewItemSerializer = SearchPreviewItemSerializer.GetInstance("SearchPreviewItem", "http://schemas.microsoft.com/exchange/services/2006/types");
					
					previewItemSerializer.Serialize(writer, item);
				}
				
				writer.WriteEndElement();
			}
			
			if (value.FailedMailboxes != null)
			{
				writer.WriteStartElement("t", "FailedMailboxes", "http://schemas.microsoft.com/exchange/services/2006/types");
				
				foreach (var item in value.FailedMailboxes)
				{
					// FailedMailboxSerializer writes Mailbox, ErrorCode, ErrorMessage and
					// IsArchive for each entry under a FailedMailbox tag.
					failedMailboxSerializer = FailedMailboxSerializer.GetInstance("FailedMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					
					failedMailboxSerializer.Serialize(writer, item);
				}
				
				writer.WriteEndElement();
			}
			
			if (value.Refiners != null)
			{
				writer.WriteStartElement("t", "Refiners", "http://schemas.microsoft.com/exchange/services/2006/types");
				
				foreach (var item in value.Refiners)
				{
					// As with KeywordStat, the tag name Refiner comes from this argument rather
					// than from the serializer's class name.
					refinerSerializer = SearchRefinerItemSerializer.GetInstance("Refiner", "http://schemas.microsoft.com/exchange/services/2006/types");
					
					refinerSerializer.Serialize(writer, item);
				}
				
				writer.WriteEndElement();
			}
			
			if (value.MailboxStats != null)
			{
				writer.WriteStartElement("t", "MailboxStats", "http://schemas.microsoft.com/exchange/services/2006/types");
				
				foreach (var item in value.MailboxStats)
				{
					// Each mailbox statistic is written as a MailboxStat element; this is the last
					// list before the wrapper closes.
					mailboxStatSerializer = MailboxStatisticsItemSerializer.GetInstance("MailboxStat", "http://schemas.microsoft.com/exchange/services/2006/types");
					
					mailboxStatSerializer.Serialize(writer, item);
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
