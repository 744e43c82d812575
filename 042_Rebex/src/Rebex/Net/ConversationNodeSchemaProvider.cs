/*
 * Reads a ConversationNode from XML without parsing any field itself: each element or attribute
 * node met while walking the content goes to the ServiceObjectSchemaProvider. GetInstance reuses
 * the provider registered for an element name and registers a new one on first use.
 */
using System.Xml;

namespace Rebex.Net;

internal class ConversationNodeSchemaProvider : SchemaProviderBase<ConversationNode>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static ConversationNodeSchemaProvider GetInstance(string elementName)
	{
		ConversationNodeSchemaProvider provider = SchemaProviderRegistry.GetInstance<ConversationNodeSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new ConversationNodeSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public ConversationNodeSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, ConversationNode item)
	{
		bool flag = MoveToAttribute(reader);
		if (flag)
		{
			Skip(reader);
		}
		do
		{
			// Text, whitespace and other node kinds are not parsed; they reach only the
			// SkipPending check below.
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
