/*
 * Reads a TimeZonePeriodRecurrence from XML by forwarding each element or attribute node to the
 * ServiceObjectSchemaProvider; this class reads no recurrence field. GetInstance reuses a
 * registered provider or registers a new one per element name.
 */
using System.Xml;

namespace Rebex.Net;

internal class TimeZonePeriodRecurrenceSchemaProvider : SchemaProviderBase<TimeZonePeriodRecurrence>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static TimeZonePeriodRecurrenceSchemaProvider GetInstance(string elementName)
	{
		TimeZonePeriodRecurrenceSchemaProvider provider = SchemaProviderRegistry.GetInstance<TimeZonePeriodRecurrenceSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new TimeZonePeriodRecurrenceSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public TimeZonePeriodRecurrenceSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, TimeZonePeriodRecurrence item)
	{
		bool flag = MoveToAttribute(reader);
		if (flag)
		{
			// Runs once when MoveToAttribute reports true, before the loop inspects any node.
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
