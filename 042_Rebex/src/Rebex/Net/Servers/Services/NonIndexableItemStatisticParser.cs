/*
 * Fills a NonIndexableItemStatistic from XML by copying Mailbox and ErrorMessage as strings and
 * converting ItemCount to a 64-bit integer.
 */
using System;
using System.Xml;

namespace Rebex.Net.Servers.Services
{
	internal class NonIndexableItemStatisticParser : ZResponseMessageParser<NonIndexableItemStatistic>
	{
		public static NonIndexableItemStatisticParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<NonIndexableItemStatisticParser>( path );
			if (parser == null)
			{
				parser = new NonIndexableItemStatisticParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public NonIndexableItemStatisticParser(string targetClassPath)
			: base( targetClassPath )
		{
		}

		public override void ZTryParse(XmlReader childReader, NonIndexableItemStatistic result)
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
						case "ItemCount":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var itemCount = childReader.Value;
								// Int64 holds counts beyond the Int32 limit; for example,
								// "3000000000" parses here but would overflow Convert.ToInt32.
								// Non-numeric text throws FormatException.
								result.ItemCount = Convert.ToInt64( itemCount );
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
