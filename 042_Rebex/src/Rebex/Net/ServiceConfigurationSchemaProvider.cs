/*
 * Reads a ServiceConfiguration from XML. It parses no fields itself and gives each element or
 * attribute node to the ServiceObjectSchemaProvider. GetInstance returns the provider registered
 * for an element name and creates one when none exists.
 */
using System.Xml;

namespace Rebex.Net;

internal class ServiceConfigurationSchemaProvider : SchemaProviderBase<ServiceConfiguration>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static ServiceConfigurationSchemaProvider GetInstance(string elementName)
	{
		ServiceConfigurationSchemaProvider provider = SchemaProviderRegistry.GetInstance<ServiceConfigurationSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new ServiceConfigurationSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public ServiceConfigurationSchemaProvider(string elementName)
		: base(elementName)
	{
		// Looked up once per instance with a null element name, then reused on each ReadContent
		// call.
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, ServiceConfiguration item)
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
