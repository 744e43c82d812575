/*
 * Reads a GetDiscoverySearchConfigurationResponse. The DiscoverySearchConfigurations wrapper is
 * scanned with a subtree reader, and each DiscoverySearchConfiguration child is parsed by
 * DiscoverySearchConfigurationParser into an array. Every other element or attribute is passed,
 * with the same reader and result, to the generic response parser fetched in the constructor. The
 * common response fields are therefore filled by that shared parser, and this class adds only the
 * configuration list.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Net.Servers.Services
{
	internal class GetDiscoverySearchConfigurationResponseParser : ZResponseMessageParser<GetDiscoverySearchConfigurationResponse>
	{
		private ZGenericResponseMessageParser responseMessageParser;
		private DiscoverySearchConfigurationParser configurationParser;

		public static GetDiscoverySearchConfigurationResponseParser ZGetInstance(string path)
		{
			var parser = ZXmlParserFactory.ZTryGet<GetDiscoverySearchConfigurationResponseParser>( path );
			if (parser == null)
			{
				parser = new GetDiscoverySearchConfigurationResponseParser( path );
				ZXmlParserFactory.ZTryAdd( parser );
			}
			return parser;
		}

		public GetDiscoverySearchConfigurationResponseParser(string targetClassPath)
			: base( targetClassPath )
		{
			// Fetched once per instance with a null path, then reused for every node this class
			// does not recognise itself.
			responseMessageParser = ZGenericResponseMessageParser.ZGetInstance( null );
		}

		public override void ZTryParse(XmlReader childReader, GetDiscoverySearchConfigurationResponse result)
		{
			if (ZIsRootNode( childReader ))
			{
				ZFinishRead( childReader );
			}
			do
			{
				if (childReader.NodeType == XmlNodeType.Element || childReader.NodeType == XmlNodeType.Attribute)
				{
					if (childReader.LocalName == "DiscoverySearchConfigurations")
					{
						XmlReader childReader1 = childReader.ReadSubtree();
						// Stays empty when the wrapper has no matching children; the property then
						// gets a zero-length array rather than keeping its old value.
						var elements = new List<DiscoverySearchConfiguration>();
						while (ZMoveNextChild( childReader1 ))
						{
							if (childReader.NodeType == XmlNodeType.Element && childReader1.LocalName == "DiscoverySearchConfiguration")
							{
								configurationParser = DiscoverySearchConfigurationParser.ZGetInstance("DiscoverySearchConfiguration");
								elements.Add( configurationParser.ZParse( childReader1.ReadSubtree() ) );
								ZMoveEndElement( childReader, "DiscoverySearchConfiguration" );
							}
							ZFinishRead( childReader1 );
						}
						result.DiscoverySearchConfigurations = elements.ToArray();
					}
					else
					{
						// The generic parser receives the same result object, so whatever fields
						// it sets end up on this response alongside the configurations.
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
