/*
 * Reads a TimeZonePeriod from XML, handing each element or attribute node to the
 * ServiceObjectSchemaProvider while the base class helpers move and skip through the content.
 */
using System.Xml;

namespace Rebex.Net;

internal class TimeZonePeriodSchemaProvider : SchemaProviderBase<TimeZonePeriod>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static TimeZonePeriodSchemaProvider GetInstance(string elementName)
	{
		// SchemaProviderRegistry is keyed by element name here. A null result leads to creating
		// and registering a new provider.
		TimeZonePeriodSchemaProvider provider = SchemaProviderRegistry.GetInstance<TimeZonePeriodSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new TimeZonePeriodSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public TimeZonePeriodSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, TimeZonePeriod item)
	{
		bool flag = MoveToAttribute(reader);
		if (flag)
		{
			Skip(reader);
		}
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
