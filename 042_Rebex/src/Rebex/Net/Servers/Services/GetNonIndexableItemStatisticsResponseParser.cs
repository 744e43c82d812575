/*
 * Reads a GetNonIndexableItemStatisticsResponse. Children of the NonIndexableItemStatistics
 * wrapper named NonIndexableItemStatistic are each parsed by NonIndexableItemStatisticParser over
 * their own subtree and stored as an array. Every other element or attribute is forwarded, with
 * the same reader and result, to the generic response parser obtained in the constructor.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Net.Servers.Services
{
	internal class GetNonIndexableItemStatisticsResponseParser : ZResponseMessageParser<GetNonIndexableItemStatisticsResponse>
	{
		private ZGenericResponseMessageParser responseMessageParser;
		private NonIndexableItemStatisticParser statisticParser;

		public static GetNonIndexableItemStatisticsResponseParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<GetNonIndexableItemStatisticsResponseParser>( path );
			if (parser == null)
			{
				parser = new GetNonIndexableItemStatisticsResponseParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public GetNonIndexableItemStatisticsResponseParser(string targetClassPath)
			: base( targetClassPath )
		{
			// Created once with a null path and shared by every call of ZTryParse on this
			// instance.
			responseMessageParser = ZGenericResponseMessageParser.ZGetInstance( null );
		}

		public override void ZTryParse(XmlReader childReader, GetNonIndexableItemStatisticsResponse result)
		{
			if (ZIsRootNode( childReader ))
			{
				ZFinishRead( childReader );
			}
			do
			{
				if (childReader.NodeType == XmlNodeType.Element || childReader.NodeType == XmlNodeType.Attribute)
				{
					if (childReader.LocalName == "NonIndexableItemStatistics")
					{
						// An empty wrapper still assigns an empty array, which tells it apart from
						// a response without the wrapper, where the property keeps whatever result
						// already held.
						XmlReader childReader1 = childReader.ReadSubtree();
						var elements = new List<NonIndexableItemStatistic>();
						while (ZMoveNextChild( childReader1 ))
						{
							if (childReader.NodeType == XmlNodeType.Element && childReader1.LocalName == "NonIndexableItemStatistic")
							{
								statisticParser = NonIndexableItemStatisticParser.ZGetInstance("NonIndexableItemStatistic");
								elements.Add( statisticParser.ZParse( childReader1.ReadSubtree() ) );
								ZMoveEndElement( childReader, "NonIndexableItemStatistic" );
							}
							ZFinishRead( childReader1 );
						}
						result.NonIndexableItemStatistics = elements.ToArray();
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
