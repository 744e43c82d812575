/*
 * Reads a GetHoldOnMailboxesResponse. The MailboxHoldResult element goes to
 * MailboxHoldResultParser over its own subtree, and every other element or attribute goes to the
 * generic response parser fetched in the constructor. Both write into the same result object.
 */
using System;
using System.Xml;

namespace Rebex.Net.Servers.Services
{
	internal class GetHoldOnMailboxesResponseParser : ZResponseMessageParser<GetHoldOnMailboxesResponse>
	{
		private ZGenericResponseMessageParser responseMessageParser;
		private MailboxHoldResultParser holdResultParser;

		public static GetHoldOnMailboxesResponseParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<GetHoldOnMailboxesResponseParser>( path );
			if (parser == null)
			{
				parser = new GetHoldOnMailboxesResponseParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public GetHoldOnMailboxesResponseParser(string targetClassPath)
			: base( targetClassPath )
		{
			responseMessageParser = ZGenericResponseMessageParser.ZGetInstance( null );
		}

		public override void ZTryParse(XmlReader childReader, GetHoldOnMailboxesResponse result)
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
						// ReadSubtree gives the nested parser a reader limited to this element,
						// and ZMoveEndElement is called with the element's name before the loop
						// resumes. A second MailboxHoldResult element would overwrite the first.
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
