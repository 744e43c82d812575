/*
 * Builds an UpdateItemRequest from XML. SavedItemFolderId becomes a single target-folder id, and
 * ItemChanges is collected into an ordered array of ItemChange objects. ConflictResolution,
 * MessageDisposition, SendMeetingInvitationsOrCancellations and SuppressReadReceipts are parsed
 * from the current node's text. Everything else goes to the unknown-element serializer with the
 * request. Serializer instances are reused per element name through XmlSerializerCache.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews
{
	internal class UpdateItemRequestXmlSerializer : EwsXmlSerializer<UpdateItemRequest>
	{
		private UnknownElementSerializer unknownElementSerializer;
		private TargetFolderIdXmlSerializer savedItemFolderIdSerializer;
		private ItemChangeXmlSerializer itemChangeSerializer;

		public static UpdateItemRequestXmlSerializer Create(string elementName)
		{
			UpdateItemRequestXmlSerializer serializer = XmlSerializerCache.Get<UpdateItemRequestXmlSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new UpdateItemRequestXmlSerializer(elementName);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		public UpdateItemRequestXmlSerializer(string elementName) : base(elementName)
		{
			unknownElementSerializer = UnknownElementSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, UpdateItemRequest value)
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
							value.SavedItemFolderId = savedItemFolderIdSerializer.ReadObject(reader.ReadSubtree());
							SkipToEndElement(reader, "SavedItemFolderId");
							break;

						case "ItemChanges":
							XmlReader changesReader = reader.ReadSubtree();
							// Only children named ItemChange are collected, in document order. If
							// none match, the result is an empty array rather than null.
							List<ItemChange> changes = new List<ItemChange>();
							while (CanRead(changesReader))
							{
								if (reader.NodeType == XmlNodeType.Element && changesReader.LocalName == "ItemChange")
								{
									itemChangeSerializer = ItemChangeXmlSerializer.Create("ItemChange");
									changes.Add(itemChangeSerializer.ReadObject(changesReader.ReadSubtree()));
									SkipToEndElement(reader, "ItemChange");
								}
								Advance(changesReader);
							}
							value.ItemChanges = changes.ToArray();
							break;

						case "ConflictResolution":
							// ConflictResolution has no Specified flag, so nothing records whether
							// it appeared; the optional values below set their flags only once
							// they are read.
							value.ConflictResolution = ConflictResolutionTypeConverter.Parse(reader.ReadContentAsString());
							break;

						case "MessageDisposition":
							value.MessageDisposition = MessageDispositionTypeConverter.Parse(reader.ReadContentAsString());
							value.MessageDispositionSpecified = true;
							break;

						case "SendMeetingInvitationsOrCancellations":
							value.SendMeetingInvitationsOrCancellations = CalendarItemUpdateOperationTypeConverter.Parse(reader.ReadContentAsString());
							value.SendMeetingInvitationsOrCancellationsSpecified = true;
							break;

						case "SuppressReadReceipts":
							// ReadContentAsBoolean accepts "true", "false", "1" and "0", and any
							// other text raises a FormatException.
							value.SuppressReadReceipts = reader.ReadContentAsBoolean();
							value.SuppressReadReceiptsSpecified = true;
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
