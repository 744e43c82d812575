/*
 * Reads a MeetingLocationContext from XML. The text of OrganizerLocation and AttendeeLocation is
 * stored on the item. Other element or attribute nodes go to the MeetingContextSchemaProvider,
 * which stores nothing. GetInstance caches providers per element name.
 */
using System.Xml;

namespace Rebex.Net;

internal class MeetingLocationContextSchemaProvider : SchemaProviderBase<MeetingLocationContext>
{
	private MeetingContextSchemaProvider baseProvider;

	public static MeetingLocationContextSchemaProvider GetInstance(string elementName)
	{
		MeetingLocationContextSchemaProvider provider = SchemaProviderRegistry.GetInstance<MeetingLocationContextSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new MeetingLocationContextSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public MeetingLocationContextSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = MeetingContextSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, MeetingLocationContext item)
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
				switch (reader.LocalName)
				{
				case "OrganizerLocation":
					// An empty element has no text node, so the property keeps its earlier value.
					// Otherwise Read moves onto the child node and its Value is taken; for
					// example, <OrganizerLocation>Room 1</OrganizerLocation> yields "Room 1".
					if (!reader.IsEmptyElement)
					{
						reader.Read();
						item.OrganizerLocation = reader.Value;
					}
					break;
				case "AttendeeLocation":
					if (!reader.IsEmptyElement)
					{
						reader.Read();
						item.AttendeeLocation = reader.Value;
					}
					break;
				default:
					baseProvider.ReadContent(reader, item);
					break;
				}
			}
			if (SkipPending)
			{
				Skip(reader);
			}
		}
		while (MoveToNextContent(reader));
	}
}
