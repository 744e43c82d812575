/*
 * Reads a TimeZoneDefinitionCollection from XML, but no collection entries are parsed here: each
 * element or attribute node goes to the ServiceObjectSchemaProvider as the content is walked.
 * GetInstance caches one provider per element name.
 */
using System.Xml;

namespace Rebex.Net;

internal class TimeZoneDefinitionCollectionSchemaProvider : SchemaProviderBase<TimeZoneDefinitionCollection>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static TimeZoneDefinitionCollectionSchemaProvider GetInstance(string elementName)
	{
		TimeZoneDefinitionCollectionSchemaProvider provider = SchemaProviderRegistry.GetInstance<TimeZoneDefinitionCollectionSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new TimeZoneDefinitionCollectionSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public TimeZoneDefinitionCollectionSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, TimeZoneDefinitionCollection item)
	{
		bool flag = MoveToAttribute(reader);
		if (flag)
		{
			Skip(reader);
		}
		// In this do-while loop, the node current on entry is processed before MoveToNextContent
		// is asked to advance.
		do
		{
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
			{
				baseProvider.ReadContent(reader, item);
			}
			if (SkipPending)
			{
				Skip(reader);
			}
		}
		while (MoveToNextContent(reader));
	}
}
