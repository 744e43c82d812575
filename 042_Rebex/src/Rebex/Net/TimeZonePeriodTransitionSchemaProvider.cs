/*
 * Reads a TimeZonePeriodTransition from XML. No transition fields are parsed here, since every
 * element or attribute node goes to the ServiceObjectSchemaProvider. GetInstance returns the
 * registered provider for an element name and creates it on first use.
 */
using System.Xml;

namespace Rebex.Net;

internal class TimeZonePeriodTransitionSchemaProvider : SchemaProviderBase<TimeZonePeriodTransition>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static TimeZonePeriodTransitionSchemaProvider GetInstance(string elementName)
	{
		TimeZonePeriodTransitionSchemaProvider provider = SchemaProviderRegistry.GetInstance<TimeZonePeriodTransitionSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new TimeZonePeriodTransitionSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public TimeZonePeriodTransitionSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, TimeZonePeriodTransition item)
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
				// Called after the current node is handled whenever the base class has SkipPending
				// set, before MoveToNextContent is tried.
				Skip(reader);
			}
		}
		while (MoveToNextContent(reader));
	}
}
