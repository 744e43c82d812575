/*
 * Walks a MeetingContext element without storing anything in the item, because the loop only
 * advances and skips. The meeting default and location providers use it as their base provider,
 * after parsing their own fields first.
 */
using System.Xml;

namespace Rebex.Net;

internal class MeetingContextSchemaProvider : SchemaProviderBase<MeetingContext>
{
	public static MeetingContextSchemaProvider GetInstance(string elementName)
	{
		MeetingContextSchemaProvider provider = SchemaProviderRegistry.GetInstance<MeetingContextSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new MeetingContextSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public MeetingContextSchemaProvider(string elementName)
		: base(elementName)
	{
	}

	public override void ReadContent(XmlReader reader, MeetingContext item)
	{
		bool flag = MoveToAttribute(reader);
		if (flag)
		{
			Skip(reader);
		}
		do
		{
			if (SkipPending)
			{
				Skip(reader);
			}
		}
		while (MoveToNextContent(reader));
	}
}
