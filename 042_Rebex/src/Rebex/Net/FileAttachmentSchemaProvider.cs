/*
 * Reads a FileAttachment from XML. This provider parses no fields itself; it forwards each element
 * or attribute node to the ServiceObjectSchemaProvider while the base class helpers step through
 * the content.
 */
using System.Xml;

namespace Rebex.Net;

internal class FileAttachmentSchemaProvider : SchemaProviderBase<FileAttachment>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static FileAttachmentSchemaProvider GetInstance(string elementName)
	{
		FileAttachmentSchemaProvider provider = SchemaProviderRegistry.GetInstance<FileAttachmentSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new FileAttachmentSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public FileAttachmentSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, FileAttachment item)
	{
		// The result of MoveToAttribute decides whether Skip runs once before the content loop.
		// The do-while body then runs at least once, even when there is no content.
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
