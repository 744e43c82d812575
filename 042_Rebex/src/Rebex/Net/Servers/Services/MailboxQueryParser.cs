/*
 * Fills a MailboxQuery from XML. The Query text is stored as a string. Items named
 * MailboxSearchScope inside the MailboxSearchScopes wrapper are each parsed by
 * MailboxSearchScopeParser from their own subtree and collected into an array.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Net.Servers.Services
{
	internal class MailboxQueryParser : ZResponseMessageParser<MailboxQuery>
	{
		/// <summary>
		/// Set from ZGetInstance("MailboxSearchScope") each time a scope item is found, then used
		/// once for that item.
		/// </summary>
		private MailboxSearchScopeParser searchScopeParser;

		public static MailboxQueryParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<MailboxQueryParser>( path );
			if (parser == null)
			{
				parser = new MailboxQueryParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public MailboxQueryParser(string targetClassPath)
			: base( targetClassPath )
		{
		}

		public override void ZTryParse(XmlReader childReader, MailboxQuery result)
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
						case "Query":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var query = childReader.Value;
								result.Query = query;
							}
							break;
						case "MailboxSearchScopes":
							// The subtree reader ends at the wrapper's end tag, so the inner loop
							// cannot run into siblings; an empty wrapper still leaves
							// MailboxSearchScopes as an empty array.
							XmlReader childReader1 = childReader.ReadSubtree();
							var elements = new List<MailboxSearchScope>();
							while (ZMoveNextChild( childReader1 ))
							{
								if (childReader.NodeType == XmlNodeType.Element && childReader1.LocalName == "MailboxSearchScope")
								{
									searchScopeParser = MailboxSearchScopeParser.ZGetInstance("MailboxSearchScope");
									elements.Add( searchScopeParser.ZParse( childReader1.ReadSubtree() ) );
									ZMoveEndElement( childReader, "MailboxSearchScope" );
								}
								ZFinishRead( childReader1 );
							}
							result.MailboxSearchScopes = elements.ToArray();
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
