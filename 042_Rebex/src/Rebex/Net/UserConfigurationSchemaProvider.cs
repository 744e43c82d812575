/*
 * Reads a UserConfiguration from XML by forwarding each element or attribute node to the
 * ServiceObjectSchemaProvider, with no fields parsed here. GetInstance reuses the provider
 * registered for an element name or registers a new one.
 */
using System.Xml;

namespace Rebex.Net;

internal class UserConfigurationSchemaProvider : SchemaProviderBase<UserConfiguration>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static UserConfigurationSchemaProvider GetInstance(string elementName)
	{
		UserConfigurationSchemaProvider provider = SchemaProviderRegistry.GetInstance<UserConfigurationSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new UserConfigurationSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public UserConfigurationSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, UserConfiguration item)
	{
		// The attribute step runs once before the loop, and the loop body runs at least once even
		// when there is no content to walk.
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
