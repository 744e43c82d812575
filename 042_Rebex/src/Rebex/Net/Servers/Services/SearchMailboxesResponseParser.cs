/*
 * Reads a SearchMailboxesResponse. The SearchMailboxesResult element goes to
 * SearchMailboxesResultParser over its own subtree, and every other element or attribute goes to
 * the generic response parser fetched in the constructor. Both fill the same result.
 */
using System;
using System.Xml;

namespace Rebex.Net.Servers.Services
{
	internal class SearchMailboxesResponseParser : ZResponseMessageParser<SearchMailboxesResponse>
	{
		private ZGenericResponseMessageParser responseMessageParser;
		private SearchMailboxesResultParser searchResultParser;

		public static SearchMailboxesResponseParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<SearchMailboxesResponseParser>( path );
			if (parser == null)
			{
				parser = new SearchMailboxesResponseParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public SearchMailboxesResponseParser(string targetClassPath)
			: base( targetClassPath )
		{
			// Looked up once with a null path and reused for every node outside
			// SearchMailboxesResult.
			responseMessageParser = ZGenericResponseMessageParser.ZGetInstance( null );
		}

		public override void ZTryParse(XmlReader childReader, SearchMailboxesResponse result)
		{
			if (ZIsRootNode( childReader ))
			{
				ZFinishRead( childReader );
			}
			do
			{
				if (childReader.NodeType == XmlNodeType.Element || childReader.NodeType == XmlNodeType.Attribute)
				{
					if (childReader.LocalName == "SearchMailboxesResult")
					{
						searchResultParser = SearchMailboxesResultParser.ZGetInstance("SearchMailboxesResult");
						// The nested parser sees only this element's subtree, and ZMoveEndElement
						// is then called with its name. If the element appears twice, the later
						// result overwrites the earlier one.
						result.SearchMailboxesResult = searchResultParser.ZParse( childReader.ReadSubtree() );
						ZMoveEndElement( childReader, "SearchMailboxesResult" );
					}
					else
					{
						responseMessageParser.ZTryParse( childReader, result );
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
