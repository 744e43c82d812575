/*
 * Fills a MailboxHoldStatus from XML by copying the text of Mailbox and AdditionalInfo and turning
 * the Status text into a hold status value; other children are ignored.
 */
using System;
using System.Xml;

namespace Rebex.Net.Servers.Services
{
	internal class MailboxHoldStatusParser : ZResponseMessageParser<MailboxHoldStatus>
	{
		public static MailboxHoldStatusParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<MailboxHoldStatusParser>( path );
			if (parser == null)
			{
				parser = new MailboxHoldStatusParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public MailboxHoldStatusParser(string targetClassPath)
			: base( targetClassPath )
		{
		}

		public override void ZTryParse(XmlReader childReader, MailboxHoldStatus result)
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
						case "Mailbox":
							// A self-closing element leaves the property untouched; otherwise Read
							// steps onto the text node and its Value is taken, which is an empty
							// string when the element has no text.
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var mailbox = childReader.Value;
								result.Mailbox = mailbox;
							}
							break;
						case "Status":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var status = childReader.Value;
								// HoldStatusConverter.ZFromString turns the text into the Status
								// value; the raw string itself is not kept.
								result.Status = HoldStatusConverter.ZFromString( status );
							}
							break;
						case "AdditionalInfo":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var additionalInfo = childReader.Value;
								result.AdditionalInfo = additionalInfo;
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
