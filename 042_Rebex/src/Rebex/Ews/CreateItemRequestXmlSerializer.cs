/*
 * Builds a CreateItemRequest from XML by dispatching each child element or attribute of the
 * request element by local name. SavedItemFolderId and Items are read by cached child serializers
 * over subtree readers. MessageDisposition and SendMeetingInvitations are parsed from text by
 * converters. Anything else is passed to the unknown-element serializer along with the request.
 */
using System.Xml;

namespace Rebex.Ews
{
	internal class CreateItemRequestXmlSerializer : EwsXmlSerializer<CreateItemRequest>
	{
		private UnknownElementSerializer unknownElementSerializer;
		private TargetFolderIdXmlSerializer savedItemFolderIdSerializer;
		private ItemSequenceXmlSerializer itemsSerializer;

		public static CreateItemRequestXmlSerializer Create(string elementName)
		{
			CreateItemRequestXmlSerializer serializer = XmlSerializerCache.Get<CreateItemRequestXmlSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new CreateItemRequestXmlSerializer(elementName);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		public CreateItemRequestXmlSerializer(string elementName) : base(elementName)
		{
			unknownElementSerializer = UnknownElementSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, CreateItemRequest value)
		{
			if (BeginElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SavedItemFolderId":
							savedItemFolderIdSerializer = TargetFolderIdXmlSerializer.Create("SavedItemFolderId");
							// The child serializer sees only this element through ReadSubtree, and
							// a repeated SavedItemFolderId overwrites the earlier value.
							value.SavedItemFolderId = savedItemFolderIdSerializer.ReadObject(reader.ReadSubtree());
							SkipToEndElement(reader, "SavedItemFolderId");
							break;

						case "Items":
							itemsSerializer = ItemSequenceXmlSerializer.Create("Items");
							// Items is read as one object by a sequence serializer rather than
							// collected here one child at a time.
							value.Items = itemsSerializer.ReadObject(reader.ReadSubtree());
							SkipToEndElement(reader, "Items");
							break;

						case "MessageDisposition":
							// Each Specified flag is set only when its value is actually read, so
							// a request without MessageDisposition keeps the flag at its default
							// and can be told apart from one that sets the enum's default value.
							value.MessageDisposition = MessageDispositionTypeConverter.Parse(reader.ReadContentAsString());
							value.MessageDispositionSpecified = true;
							break;

						case "SendMeetingInvitations":
							value.SendMeetingInvitations = CalendarItemCreateOrDeleteOperationTypeConverter.Parse(reader.ReadContentAsString());
							value.SendMeetingInvitationsSpecified = true;
							break;

						default:
							unknownElementSerializer.ReadUnknown(reader, value);
							break;
					}
				}

				if (ShouldAdvance)
					Advance(reader);
			}
			while (HasMoreContent(reader));
		}
	}
}
