/*
 * Reads a FolderChange from XML by passing every element or attribute node to the
 * ServiceObjectSchemaProvider. GetInstance hands out one registered provider per element name and
 * builds it the first time that name is asked for.
 */
using System.Xml;

namespace Rebex.Net;

internal class FolderChangeSchemaProvider : SchemaProviderBase<FolderChange>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static FolderChangeSchemaProvider GetInstance(string elementName)
	{
		FolderChangeSchemaProvider provider = SchemaProviderRegistry.GetInstance<FolderChangeSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new FolderChangeSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public FolderChangeSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, FolderChange item)
	{
		bool flag = MoveToAttribute(reader);
		if (flag)
		{
			Skip(reader);
		}
		do
		{
			// Because this is a do-while loop, the node current on entry is checked before
			// MoveToNextContent advances the reader.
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
