/*
 * Writes a SearchMailboxesResultType. It starts with an optional SearchQueries list, then the
 * result type and four count or size values. After those come optional lists of keyword
 * statistics, preview items, failed mailboxes, refiners and mailbox statistics. Each list goes
 * into a wrapper with prefix t in the types namespace, and each entry is handed to a writer
 * fetched from ObjectCache. The order of the blocks in Write is the child order the XML gets.
 */
using System;
using System.Xml;


namespace Rebex.Exchange {
	internal class SearchMailboxesResult : XmlElementWriter<SearchMailboxesResultType> {

		/// <summary>
		/// These fields hold the item writer last fetched for each list. Write fills them from the
		/// cache for each entry rather than in the constructor.
		/// </summary>
		private MailboxQuery m_mailboxQueryType;
		private KeywordStat m_keywordStatType;
		private SearchPreviewItem m_searchPreviewItemType;
		private FailedMailbox m_failedMailboxType;
		private Refiner m_refinerType;
		private MailboxStat m_mailboxStatType;

		public SearchMailboxesResult (string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
		}

		public static new SearchMailboxesResult Get (string elementName, string xmlNamespace) {
			SearchMailboxesResult obj = ObjectCache.Get<SearchMailboxesResult>(xmlNamespace + "/" + elementName);
			if (obj == null) {
				obj = new SearchMailboxesResult(elementName, xmlNamespace);
				ObjectCache.Add (obj);
			}
			return obj;
		}

		public override void Write (XmlWriter writer, SearchMailboxesResultType value) {
			if (ElementName != null) writer.WriteStartElement (Globals.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
			// SearchQueries comes before the scalar values; moving this block would change the
			// element order.
			if (value.SearchQueries != null) {
				writer.WriteStartElement ("t", "SearchQueries", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (MailboxQueryType item in value.SearchQueries) {
					m_mailboxQueryType = MailboxQuery.Get ("MailboxQuery", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_mailboxQueryType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			// ResultType is cast to System.Enum and, like the four numbers after it, is written on
			// every call with no null or Specified check.
			ValueWriter.WriteValue (writer, (Enum)value.ResultType, "ResultType", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.ItemCount, "ItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.Size, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.PageItemCount, "PageItemCount", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			ValueWriter.WriteValue (writer, value.PageItemSize, "PageItemSize", "http://schemas.microsoft.com/exchange/services/2006/types", BooleanCodingDefinition.ZeroOne);
			if (value.KeywordStats != null) {
				writer.WriteStartElement ("t", "KeywordStats", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (KeywordStatType item in value.KeywordStats) {
					m_keywordStatType = KeywordStat.Get ("KeywordStat", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_keywordStatType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			// Items and FailedMailboxes use the same wrapper names as in
			// NonIndexableItemDetailsResult, but Items holds SearchPreviewItem entries here.
			if (value.Items != null) {
				writer.WriteStartElement ("t", "Items", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (SearchPreviewItemType item in value.Items) {
					m_searchPreviewItemType = SearchPreviewItem.Get ("SearchPreviewItem", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_searchPreviewItemType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			// This is the same cached FailedMailbox writer used for failure lists elsewhere, so
			// each failure has Mailbox, ErrorCode, ErrorMessage and IsArchive children.
			if (value.FailedMailboxes != null) {
				writer.WriteStartElement ("t", "FailedMailboxes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (FailedMailboxType item in value.FailedMailboxes) {
					m_failedMailboxType = FailedMailbox.Get ("FailedMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_failedMailboxType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			if (value.Refiners != null) {
				writer.WriteStartElement ("t", "Refiners", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (RefinerType item in value.Refiners) {
					m_refinerType = Refiner.Get ("Refiner", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_refinerType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			// MailboxStats entries go through a MailboxStat writer. A null list writes nothing,
			// and an empty one writes an empty MailboxStats element.
			if (value.MailboxStats != null) {
				writer.WriteStartElement ("t", "MailboxStats", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (MailboxStatType item in value.MailboxStats) {
					m_mailboxStatType = MailboxStat.Get ("MailboxStat", "http://schemas.microsoft.com/exchange/services/2006/types");
					m_mailboxStatType.Write (writer, item);
				}
				writer.WriteEndElement ();
			}
			if (ElementName != null) writer.WriteEndElement ();
		}
	}
}
