/*
 * Reads a SetHoldOnMailboxesResponse. The MailboxHoldResult element is parsed by
 * MailboxHoldResultParser from its own subtree, and all other elements and attributes are handed
 * to the generic response parser obtained in the constructor. Both fill the same result.
 */
using System;
using System.Xml;

namespace Rebex.Net.Servers.Services
{
	internal class SetHoldOnMailboxesResponseParser : ZResponseMessageParser<SetHoldOnMailboxesResponse>
	{
		private ZGenericResponseMessageParser responseMessageParser;
		private MailboxHoldResultParser holdResultParser;

		public static SetHoldOnMailboxesResponseParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<SetHoldOnMailboxesResponseParser>( path );
			if (parser == null)
			{
				parser = new SetHoldOnMailboxesResponseParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public SetHoldOnMailboxesResponseParser(string targetClassPath)
			: base( targetClassPath )
		{
			responseMessageParser = ZGenericResponseMessageParser.ZGetInstance( null );
		}

		public override void ZTryParse(XmlReader childReader, SetHoldOnMailboxesResponse result)
		{
			if (ZIsRootNode( childReader ))
			{
				ZFinishRead( childReader );
			}
			do
			{
				if (childReader.NodeType == XmlNodeType.Element || childReader.NodeType == XmlNodeType.Attribute)
				{
					if (childReader.LocalName == "MailboxHoldResult")
					{
						holdResultParser = MailboxHoldResultParser.ZGetInstance("MailboxHoldResult");
						// The nested parser receives a reader confined to this element.
						// ZMoveEndElement with "MailboxHoldResult" follows before the outer loop
						// resumes, and a repeated element would overwrite the earlier result.
						result.MailboxHoldResult = holdResultParser.ZParse( childReader.ReadSubtree() );
						ZMoveEndElement( childReader, "MailboxHoldResult" );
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
