/*
 * Fills a DiscoverySearchConfiguration from XML by walking the reader node by node and copying the
 * text of each recognised child into the matching property. Scalar children are stored as raw
 * strings, with no conversion. The SearchableMailboxes wrapper is read through a subtree reader,
 * and each SearchableMailbox item in it is handed to SearchableMailboxParser; the results are
 * gathered into an array. Instances come from ZGetInstance, which reuses a parser that
 * ZXmlParserFactory already holds for the same path whenever its lookup returns one.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Net.Servers.Services
{
	internal class DiscoverySearchConfigurationParser : ZResponseMessageParser<DiscoverySearchConfiguration>
	{
		/// <summary>
		/// Reassigned from ZGetInstance with the fixed path "SearchableMailbox" each time an item
		/// is met, then used at once to parse that item.
		/// </summary>
		private SearchableMailboxParser searchableMailboxParser;

		/// <summary>
		/// Asks the factory for a parser under this path first; only when that lookup yields null
		/// is a new one built and offered back with ZTryAdd, so later calls with the same path can
		/// receive it.
		/// </summary>
		public static DiscoverySearchConfigurationParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<DiscoverySearchConfigurationParser>( path );
			if (parser == null)
			{
				parser = new DiscoverySearchConfigurationParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public DiscoverySearchConfigurationParser(string targetClassPath)
			: base( targetClassPath )
		{
		}

		/// <summary>
		/// The do/while runs its body on the current node before ZMoveNext is first consulted, so
		/// the node the reader sits on at entry is examined too. Children not named in the switch
		/// fall to the default case and leave result unchanged.
		/// </summary>
		public override void ZTryParse(XmlReader childReader, DiscoverySearchConfiguration result)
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
						case "SearchId":
							// A self-closing element such as <SearchId/> leaves the property at
							// its prior value. For a non-empty element, Read moves to the text
							// node; if there is no text, the reader lands on the end tag, whose
							// Value is an empty string.
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var searchId = childReader.Value;
								result.SearchId = searchId;
							}
							break;
						case "SearchQuery":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var searchQuery = childReader.Value;
								result.SearchQuery = searchQuery;
							}
							break;
						case "SearchableMailboxes":
							// ReadSubtree confines iteration to the wrapper's descendants. The
							// list becomes an array once the loop ends, so a wrapper with no
							// matching items yields an empty array rather than null.
							XmlReader childReader1 = childReader.ReadSubtree();
							var elements = new List<SearchableMailbox>();
							while (ZMoveNextChild( childReader1 ))
							{
								if (childReader.NodeType == XmlNodeType.Element && childReader1.LocalName == "SearchableMailbox")
								{
									searchableMailboxParser = SearchableMailboxParser.ZGetInstance("SearchableMailbox");
									elements.Add( searchableMailboxParser.ZParse( childReader1.ReadSubtree() ) );
									ZMoveEndElement( childReader, "SearchableMailbox" );
								}
								ZFinishRead( childReader1 );
							}
							result.SearchableMailboxes = elements.ToArray();
							break;
						case "InPlaceHoldIdentity":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var inPlaceHoldIdentity = childReader.Value;
								result.InPlaceHoldIdentity = inPlaceHoldIdentity;
							}
							break;
						case "ManagedByOrganization":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var managedByOrganization = childReader.Value;
								result.ManagedByOrganization = managedByOrganization;
							}
							break;
						case "Language":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var language = childReader.Value;
								result.Language = language;
							}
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
