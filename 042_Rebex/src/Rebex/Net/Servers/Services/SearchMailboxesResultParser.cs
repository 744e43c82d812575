/*
 * Fills a SearchMailboxesResult from XML, which holds the largest set of fields in this group.
 * Scalar children are converted one by one: ResultType through SearchResultTypeConverter, and the
 * counts and sizes through System.Convert. Six wrapper elements are each read through their own
 * subtree reader. Every item in a wrapper is handed to the parser for its type and collected into
 * an array property. The item element names differ from the wrapper names (KeywordStats holds
 * KeywordStat, Items holds SearchPreviewItem, and so on), and the path passed to each ZGetInstance
 * matches the item name.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Net.Servers.Services
{
	internal class SearchMailboxesResultParser : ZResponseMessageParser<SearchMailboxesResult>
	{
		/// <summary>
		/// Each nested parser field is reassigned from its ZGetInstance call when an item of its
		/// kind is met; only the reference is kept between items.
		/// </summary>
		private MailboxQueryParser mailboxQueryParser;
		private KeywordStatisticsParser keywordStatParser;
		private SearchPreviewItemParser previewItemParser;
		private FailedSearchMailboxParser failedMailboxParser;
		private SearchRefinerItemParser refinerParser;
		private MailboxStatisticsItemParser mailboxStatParser;

		public static SearchMailboxesResultParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<SearchMailboxesResultParser>( path );
			if (parser == null)
			{
				parser = new SearchMailboxesResultParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public SearchMailboxesResultParser(string targetClassPath)
			: base( targetClassPath )
		{
		}

		/// <summary>
		/// Nodes are examined in document order, and each case writes only its own property, so the
		/// order of children in the XML does not matter. Unknown names fall to the default case and
		/// change nothing.
		/// </summary>
		public override void ZTryParse(XmlReader childReader, SearchMailboxesResult result)
		{
			if (ZIsRootNode( childReader ))
			{
				ZFinishRead( childReader );
			}
			do
			{
				if (childReader.NodeType == XmlNodeType.Element || childReader.NodeType == XmlNodeType.Attribute)
				{
					switch (childReader.LocalName)
					{
						case "SearchQueries":
							// All sections of a C# switch share one declaration scope, so every
							// wrapper case below declares its own numbered reader and list names.
							XmlReader childReader1 = childReader.ReadSubtree();
							var elements = new List<MailboxQuery>();
							while (ZMoveNextChild( childReader1 ))
							{
								if (childReader.NodeType == XmlNodeType.Element && childReader1.LocalName == "MailboxQuery")
								{
									mailboxQueryParser = MailboxQueryParser.ZGetInstance("MailboxQuery");
									elements.Add( mailboxQueryParser.ZParse( childReader1.ReadSubtree() ) );
									ZMoveEndElement( childReader, "MailboxQuery" );
								}
								ZFinishRead( childReader1 );
							}
							result.SearchQueries = elements.ToArray();
							break;
						case "ResultType":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var resultType = childReader.Value;
								// The text is mapped to a result type by
								// SearchResultTypeConverter.ZFromString rather than stored as a
								// string.
								result.ResultType = SearchResultTypeConverter.ZFromString( resultType );
							}
							break;
						case "ItemCount":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var itemCount = childReader.Value;
								// ItemCount, Size and PageItemSize are 64-bit, while PageItemCount
								// is 32-bit; "3000000000" fits here but would overflow
								// Convert.ToInt32 and throw OverflowException.
								result.ItemCount = Convert.ToInt64( itemCount );
							}
							break;
						case "Size":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var size = childReader.Value;
								result.Size = Convert.ToInt64( size );
							}
							break;
						case "PageItemCount":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var pageItemCount = childReader.Value;
								// Convert.ToInt32 parses integer text only; for example, "25"
								// gives 25, while "25.0" throws FormatException.
								result.PageItemCount = Convert.ToInt32( pageItemCount );
							}
							break;
						case "PageItemSize":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var pageItemSize = childReader.Value;
								result.PageItemSize = Convert.ToInt64( pageItemSize );
							}
							break;
						case "KeywordStats":
							// The wrapper is named KeywordStats, but its items are KeywordStat; a
							// child under any other name is not parsed as a statistic.
							XmlReader childReader2 = childReader.ReadSubtree();
							var elements1 = new List<KeywordStatistics>();
							while (ZMoveNextChild( childReader2 ))
							{
								if (childReader.NodeType == XmlNodeType.Element && childReader2.LocalName == "KeywordStat")
								{
									keywordStatParser = KeywordStatisticsParser.ZGetInstance("KeywordStat");
									elements1.Add( keywordStatParser.ZParse( childReader2.ReadSubtree() ) );
									ZMoveEndElement( childReader, "KeywordStat" );
								}
								ZFinishRead( childReader2 );
							}
							result.KeywordStats = elements1.ToArray();
							break;
						case "Items":
							// The items wrapper is Items, while each entry is SearchPreviewItem;
							// the collected list becomes result.Items.
							XmlReader childReader3 = childReader.ReadSubtree();
							var elements2 = new List<SearchPreviewItem>();
							while (ZMoveNextChild( childReader3 ))
							{
								if (childReader.NodeType == XmlNodeType.Element && childReader3.LocalName == "SearchPreviewItem")
								{
									previewItemParser = SearchPreviewItemParser.ZGetInstance("SearchPreviewItem");
									elements2.Add( previewItemParser.ZParse( childReader3.ReadSubtree() ) );
									ZMoveEndElement( childReader, "SearchPreviewItem" );
								}
								ZFinishRead( childReader3 );
							}
							result.Items = elements2.ToArray();
							break;
						case "FailedMailboxes":
							// The entries are FailedMailbox elements, parsed into
							// FailedSearchMailbox objects by FailedSearchMailboxParser.
							XmlReader childReader4 = childReader.ReadSubtree();
							var elements3 = new List<FailedSearchMailbox>();
							while (ZMoveNextChild( childReader4 ))
							{
								if (childReader.NodeType == XmlNodeType.Element && childReader4.LocalName == "FailedMailbox")
								{
									failedMailboxParser = FailedSearchMailboxParser.ZGetInstance("FailedMailbox");
									elements3.Add( failedMailboxParser.ZParse( childReader4.ReadSubtree() ) );
									ZMoveEndElement( childReader, "FailedMailbox" );
								}
								ZFinishRead( childReader4 );
							}
							result.FailedMailboxes = elements3.ToArray();
							break;
						case "Refiners":
							// Each Refiner child is parsed by SearchRefinerItemParser into a
							// SearchRefinerItem.
							XmlReader childReader5 = childReader.ReadSubtree();
							var elements4 = new List<SearchRefinerItem>();
							while (ZMoveNextChild( childReader5 ))
							{
								if (childReader.NodeType == XmlNodeType.Element && childReader5.LocalName == "Refiner")
								{
									refinerParser = SearchRefinerItemParser.ZGetInstance("Refiner");
									elements4.Add( refinerParser.ZParse( childReader5.ReadSubtree() ) );
									ZMoveEndElement( childReader, "Refiner" );
								}
								ZFinishRead( childReader5 );
							}
							result.Refiners = elements4.ToArray();
							break;
						case "MailboxStats":
							// Each MailboxStat child is parsed by MailboxStatisticsItemParser into
							// a MailboxStatisticsItem. An empty wrapper yields an empty array.
							XmlReader childReader6 = childReader.ReadSubtree();
							var elements5 = new List<MailboxStatisticsItem>();
							while (ZMoveNextChild( childReader6 ))
							{
								if (childReader.NodeType == XmlNodeType.Element && childReader6.LocalName == "MailboxStat")
								{
									mailboxStatParser = MailboxStatisticsItemParser.ZGetInstance("MailboxStat");
									elements5.Add( mailboxStatParser.ZParse( childReader6.ReadSubtree() ) );
									ZMoveEndElement( childReader, "MailboxStat" );
								}
								ZFinishRead( childReader6 );
							}
							result.MailboxStats = elements5.ToArray();
							break;
						default:
							break;
					}
				}
				if (ZRequiresFinishRead)
				{
					ZFinishRead( childReader );
				}
			}
			while (ZMoveNext( childReader ));
		}
	}
}
