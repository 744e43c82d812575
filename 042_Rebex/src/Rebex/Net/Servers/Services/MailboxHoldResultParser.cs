/*
 * Fills a MailboxHoldResult from XML. HoldId and Query are copied as text. The MailboxHoldStatuses
 * wrapper is iterated through a subtree reader, and each MailboxHoldStatus child is parsed by
 * MailboxHoldStatusParser into an array. Nodes with other names are passed over.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Net.Servers.Services
{
	internal class MailboxHoldResultParser : ZResponseMessageParser<MailboxHoldResult>
	{
		/// <summary>
		/// Replaced with the instance from ZGetInstance("MailboxHoldStatus") for each status item,
		/// just before that item is parsed.
		/// </summary>
		private MailboxHoldStatusParser holdStatusParser;

		public static MailboxHoldResultParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<MailboxHoldResultParser>( path );
			if (parser == null)
			{
				parser = new MailboxHoldResultParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public MailboxHoldResultParser(string targetClassPath)
			: base( targetClassPath )
		{
		}

		public override void ZTryParse(XmlReader childReader, MailboxHoldResult result)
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
						case "HoldId":
							// An element written as <HoldId/> skips the assignment entirely, so
							// HoldId keeps its prior value instead of becoming an empty string.
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var holdId = childReader.Value;
								result.HoldId = holdId;
							}
							break;
						case "Query":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var query = childReader.Value;
								result.Query = query;
							}
							break;
						case "MailboxHoldStatuses":
							// Each item is parsed from its own ReadSubtree reader, so a nested
							// parser cannot move past the item it was given; ZFinishRead on the
							// wrapper reader follows each child.
							XmlReader childReader1 = childReader.ReadSubtree();
							var elements = new List<MailboxHoldStatus>();
							while (ZMoveNextChild( childReader1 ))
							{
								if (childReader.NodeType == XmlNodeType.Element && childReader1.LocalName == "MailboxHoldStatus")
								{
									holdStatusParser = MailboxHoldStatusParser.ZGetInstance("MailboxHoldStatus");
									elements.Add( holdStatusParser.ZParse( childReader1.ReadSubtree() ) );
									ZMoveEndElement( childReader, "MailboxHoldStatus" );
								}
								ZFinishRead( childReader1 );
							}
							result.MailboxHoldStatuses = elements.ToArray();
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
