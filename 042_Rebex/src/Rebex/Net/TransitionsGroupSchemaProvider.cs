/*
 * Reads a TimeZonePeriodTransitionsGroup from XML by passing each element or attribute node to the
 * ServiceObjectSchemaProvider, with no fields parsed here. GetInstance caches providers in
 * SchemaProviderRegistry by element name.
 */
using System.Xml;

namespace Rebex.Net;

internal class TransitionsGroupSchemaProvider : SchemaProviderBase<TimeZonePeriodTransitionsGroup>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static TransitionsGroupSchemaProvider GetInstance(string elementName)
	{
		TransitionsGroupSchemaProvider provider = SchemaProviderRegistry.GetInstance<TransitionsGroupSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new TransitionsGroupSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public TransitionsGroupSchemaProvider(string elementName)
		: base(elementName)
	{
		// Each instance looks up the service-object provider with a null element name instead of
		// its own name.
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, TimeZonePeriodTransitionsGroup item)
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
