/*
 * Reads an ItemChange from XML. The ServiceObjectSchemaProvider parses every element or attribute
 * node met in the content, and GetInstance reuses or registers the provider for an element name.
 */
using System.Xml;

namespace Rebex.Net;

internal class ItemChangeSchemaProvider : SchemaProviderBase<ItemChange>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static ItemChangeSchemaProvider GetInstance(string elementName)
	{
		ItemChangeSchemaProvider provider = SchemaProviderRegistry.GetInstance<ItemChangeSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new ItemChangeSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public ItemChangeSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, ItemChange item)
	{
		// The attribute position is handled first. The content is then walked, with Skip called
		// each time the base class reports SkipPending.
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
