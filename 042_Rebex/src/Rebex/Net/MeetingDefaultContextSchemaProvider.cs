/*
 * Reads a MeetingDefaultContext from XML by forwarding each element or attribute node to the
 * MeetingContextSchemaProvider. That provider never touches the item, so the item stays as
 * constructed. GetInstance keeps one provider per element name in SchemaProviderRegistry.
 */
using System.Xml;

namespace Rebex.Net;

internal class MeetingDefaultContextSchemaProvider : SchemaProviderBase<MeetingDefaultContext>
{
	private MeetingContextSchemaProvider baseProvider;

	public static MeetingDefaultContextSchemaProvider GetInstance(string elementName)
	{
		MeetingDefaultContextSchemaProvider provider = SchemaProviderRegistry.GetInstance<MeetingDefaultContextSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new MeetingDefaultContextSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public MeetingDefaultContextSchemaProvider(string elementName)
		: base(elementName)
	{
		// Here the base provider is the meeting-context one, looked up with a null element name,
		// not the service-object provider that most sibling providers use.
		baseProvider = MeetingContextSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, MeetingDefaultContext item)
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
