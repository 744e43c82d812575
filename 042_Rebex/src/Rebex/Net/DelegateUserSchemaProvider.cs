/*
 * Fills a DelegateUser from XML only through the ServiceObjectSchemaProvider, which gets every
 * element or attribute node found while walking the content. GetInstance caches providers per
 * element name in SchemaProviderRegistry.
 */
using System.Xml;

namespace Rebex.Net;

internal class DelegateUserSchemaProvider : SchemaProviderBase<DelegateUser>
{
	private ServiceObjectSchemaProvider baseProvider;

	public static DelegateUserSchemaProvider GetInstance(string elementName)
	{
		DelegateUserSchemaProvider provider = SchemaProviderRegistry.GetInstance<DelegateUserSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new DelegateUserSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public DelegateUserSchemaProvider(string elementName)
		: base(elementName)
	{
		// The base reader is looked up with a null element name rather than this provider's own
		// name.
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, DelegateUser item)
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
