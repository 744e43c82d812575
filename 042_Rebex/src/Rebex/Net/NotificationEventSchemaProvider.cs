/*
 * Reads a NotificationEvent from XML with no parsing of its own. Each element or attribute node
 * reached while stepping through the content is handed to the ServiceObjectSchemaProvider.
 */
using System.Xml;

namespace Rebex.Net;

internal class NotificationEventSchemaProvider : SchemaProviderBase<NotificationEvent>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static NotificationEventSchemaProvider GetInstance(string elementName)
	{
		// The registry is looked up by element name. On a miss, a new provider is built and
		// registered, so the next call for that name returns it.
		NotificationEventSchemaProvider provider = SchemaProviderRegistry.GetInstance<NotificationEventSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new NotificationEventSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public NotificationEventSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, NotificationEvent item)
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
