/*
 * Builds a FailedSearchMailbox from XML by matching child elements by local name and copying their
 * text into Mailbox, ErrorCode, ErrorMessage and IsArchive. Strings are stored as they are, while
 * the number and the flag go through System.Convert.
 */
using System;
using System.Xml;

namespace Rebex.Net.Servers.Services
{
	internal class FailedSearchMailboxParser : ZResponseMessageParser<FailedSearchMailbox>
	{
		public static FailedSearchMailboxParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<FailedSearchMailboxParser>( path );
			if (parser == null)
			{
				parser = new FailedSearchMailboxParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public FailedSearchMailboxParser(string targetClassPath)
			: base( targetClassPath )
		{
		}

		public override void ZTryParse(XmlReader childReader, FailedSearchMailbox result)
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
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var mailbox = childReader.Value;
								result.Mailbox = mailbox;
							}
							break;
						case "ErrorCode":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var errorCode = childReader.Value;
								// Convert.ToInt32 parses integer text, so "5" gives 5, while "5.0"
								// throws FormatException and a value beyond the Int32 range throws
								// OverflowException.
								result.ErrorCode = Convert.ToInt32( errorCode );
							}
							break;
						case "ErrorMessage":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var errorMessage = childReader.Value;
								result.ErrorMessage = errorMessage;
							}
							break;
						case "IsArchive":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var isArchive = childReader.Value;
								// Convert.ToBoolean accepts only "true" or "false", in any letter
								// case and with surrounding whitespace; any other text, such as
								// "1", throws FormatException.
								result.IsArchive = Convert.ToBoolean( isArchive );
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
