/*
 * Fills a NonIndexableItemDetail from XML by dispatching on each child's local name. ItemId is a
 * nested structure parsed by ItemIdParser from its own subtree. The error code goes through
 * ResponseCodeConverter. The flags, count and time go through System.Convert, and the remaining
 * strings are copied as they are. Unknown children fall to the default case and change nothing.
 */
using System;
using System.Xml;

namespace Rebex.Net.Servers.Services
{
	internal class NonIndexableItemDetailParser : ZResponseMessageParser<NonIndexableItemDetail>
	{
		/// <summary>
		/// Obtained from ZGetInstance("ItemId") whenever an ItemId element appears, and used at
		/// once to parse it.
		/// </summary>
		private ItemIdParser itemIdParser;

		public static NonIndexableItemDetailParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<NonIndexableItemDetailParser>( path );
			if (parser == null)
			{
				parser = new NonIndexableItemDetailParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public NonIndexableItemDetailParser(string targetClassPath)
			: base( targetClassPath )
		{
		}

		public override void ZTryParse(XmlReader childReader, NonIndexableItemDetail result)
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
						case "ItemId":
							itemIdParser = ItemIdParser.ZGetInstance("ItemId");
							// The nested parser reads only this element's subtree; ZMoveEndElement
							// with "ItemId" then runs before the outer loop continues.
							result.ItemId = itemIdParser.ZParse( childReader.ReadSubtree() );
							ZMoveEndElement( childReader, "ItemId" );
							break;
						case "ErrorCode":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var errorCode = childReader.Value;
								// Unlike the integer ErrorCode in FailedSearchMailbox, this value
								// is turned from text into a response code by
								// ResponseCodeConverter.ZFromString.
								result.ErrorCode = ResponseCodeConverter.ZFromString( errorCode );
							}
							break;
						case "ErrorDescription":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var errorDescription = childReader.Value;
								result.ErrorDescription = errorDescription;
							}
							break;
						case "IsPartiallyIndexed":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var isPartiallyIndexed = childReader.Value;
								// Only "true" or "false" in any letter case pass
								// Convert.ToBoolean; text such as "0" throws FormatException.
								result.IsPartiallyIndexed = Convert.ToBoolean( isPartiallyIndexed );
							}
							break;
						case "IsPermanentFailure":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var isPermanentFailure = childReader.Value;
								result.IsPermanentFailure = Convert.ToBoolean( isPermanentFailure );
							}
							break;
						case "SortValue":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var sortValue = childReader.Value;
								result.SortValue = sortValue;
							}
							break;
						case "AttemptCount":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var attemptCount = childReader.Value;
								// Text such as "3" becomes 3; non-integer text throws
								// FormatException, and numbers outside the Int32 range throw
								// OverflowException.
								result.AttemptCount = Convert.ToInt32( attemptCount );
							}
							break;
						case "LastAttemptTime":
							if (!childReader.IsEmptyElement)
							{
								childReader.Read();
								var lastAttemptTime = childReader.Value;
								// Convert.ToDateTime parses by the current culture's rules.
								// LastAttemptTimeSpecified is raised only after a successful
								// parse, so it stays false when the element is self-closing or
								// missing, or when parsing throws.
								result.LastAttemptTime = Convert.ToDateTime( lastAttemptTime );
								result.LastAttemptTimeSpecified = true;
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
