/*
 * Reads a RuleOperation from XML by passing every element or attribute node to the
 * ServiceObjectSchemaProvider. After each node, SkipPending from the base class decides whether
 * Skip is called.
 */
using System.Xml;

namespace Rebex.Net;

internal class RuleOperationSchemaProvider : SchemaProviderBase<RuleOperation>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static RuleOperationSchemaProvider GetInstance(string elementName)
	{
		RuleOperationSchemaProvider provider = SchemaProviderRegistry.GetInstance<RuleOperationSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new RuleOperationSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public RuleOperationSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, RuleOperation item)
	{
		bool flag = MoveToAttribute(reader);
		if (flag)
		{
			Skip(reader);
		}
		do
		{
			// Other node kinds, such as text or whitespace, are not parsed; they reach only the
			// SkipPending check before the reader advances.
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
