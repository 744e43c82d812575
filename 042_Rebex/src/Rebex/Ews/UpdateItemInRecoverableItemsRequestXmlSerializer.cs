/*
 * Builds an UpdateItemInRecoverableItemsRequest from XML. ItemId is read as a single id, and
 * Updates is collected into an array of item change descriptions of three kinds. Attachments is
 * collected into an array of item and file attachments. MakeItemImmutable is parsed as a boolean
 * from the text node under its element. Other children go to the unknown-element serializer with
 * the request, and cached serializers are shared per element name.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews
{
	internal class UpdateItemInRecoverableItemsRequestXmlSerializer : EwsXmlSerializer<UpdateItemInRecoverableItemsRequest>
	{
		private UnknownElementSerializer unknownElementSerializer;
		private ItemIdXmlSerializer itemIdSerializer;
		private AppendToItemFieldXmlSerializer appendToItemFieldSerializer;
		private DeleteItemFieldXmlSerializer deleteItemFieldSerializer;
		private SetItemFieldXmlSerializer setItemFieldSerializer;
		private ItemAttachmentXmlSerializer itemAttachmentSerializer;
		private FileAttachmentXmlSerializer fileAttachmentSerializer;

		public static UpdateItemInRecoverableItemsRequestXmlSerializer Create(string elementName)
		{
			UpdateItemInRecoverableItemsRequestXmlSerializer serializer = XmlSerializerCache.Get<UpdateItemInRecoverableItemsRequestXmlSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new UpdateItemInRecoverableItemsRequestXmlSerializer(elementName);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		public UpdateItemInRecoverableItemsRequestXmlSerializer(string elementName) : base(elementName)
		{
			unknownElementSerializer = UnknownElementSerializer.Create(null);
		}

		public override void ReadContent(XmlReader reader, UpdateItemInRecoverableItemsRequest value)
		{
			if (BeginElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemId":
							itemIdSerializer = ItemIdXmlSerializer.Create("ItemId");
							// ItemId is read through a subtree reader limited to this element, and
							// a second ItemId overwrites the first.
							value.ItemId = itemIdSerializer.ReadObject(reader.ReadSubtree());
							SkipToEndElement(reader, "ItemId");
							break;

						case "Updates":
							XmlReader updatesReader = reader.ReadSubtree();
							// AppendToItemField, DeleteItemField and SetItemField entries are kept
							// in document order as ItemChangeDescription. For example,
							// SetItemField then DeleteItemField gives an array of two with the set
							// first. Other names add nothing.
							List<ItemChangeDescription> updates = new List<ItemChangeDescription>();
							while (CanRead(updatesReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (updatesReader.LocalName)
									{
										case "AppendToItemField":
											appendToItemFieldSerializer = AppendToItemFieldXmlSerializer.Create("AppendToItemField");
											updates.Add(appendToItemFieldSerializer.ReadObject(updatesReader.ReadSubtree()));
											SkipToEndElement(reader, "AppendToItemField");
											break;
										case "DeleteItemField":
											deleteItemFieldSerializer = DeleteItemFieldXmlSerializer.Create("DeleteItemField");
											updates.Add(deleteItemFieldSerializer.ReadObject(updatesReader.ReadSubtree()));
											SkipToEndElement(reader, "DeleteItemField");
											break;
										case "SetItemField":
											setItemFieldSerializer = SetItemFieldXmlSerializer.Create("SetItemField");
											updates.Add(setItemFieldSerializer.ReadObject(updatesReader.ReadSubtree()));
											SkipToEndElement(reader, "SetItemField");
											break;
									}
								}
								Advance(updatesReader);
							}
							// No matching children gives an empty Updates array, not null.
							value.Updates = updates.ToArray();
							break;

						case "Attachments":
							XmlReader attachmentsReader = reader.ReadSubtree();
							// ItemAttachment and FileAttachment entries share one AttachmentType
							// list in document order. An Attachments element with neither kind
							// gives an empty array.
							List<AttachmentType> attachments = new List<AttachmentType>();
							while (CanRead(attachmentsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (attachmentsReader.LocalName)
									{
										case "ItemAttachment":
											itemAttachmentSerializer = ItemAttachmentXmlSerializer.Create("ItemAttachment");
											attachments.Add(itemAttachmentSerializer.ReadObject(attachmentsReader.ReadSubtree()));
											SkipToEndElement(reader, "ItemAttachment");
											break;
										case "FileAttachment":
											fileAttachmentSerializer = FileAttachmentXmlSerializer.Create("FileAttachment");
											attachments.Add(fileAttachmentSerializer.ReadObject(attachmentsReader.ReadSubtree()));
											SkipToEndElement(reader, "FileAttachment");
											break;
									}
								}
								Advance(attachmentsReader);
							}
							value.Attachments = attachments.ToArray();
							break;

						case "MakeItemImmutable":
							// An empty element such as <MakeItemImmutable/> has no text node to
							// read, so both MakeItemImmutable and its Specified flag keep their
							// defaults.
							if (!reader.IsEmptyElement)
							{
								// Read moves from the start tag onto its child node, whose Value
								// is the text that gets converted.
								reader.Read();
								// XmlConvert.ToBoolean accepts the XML forms "true", "false", "1"
								// and "0"; the value is lowered so that any casing is accepted.
								value.MakeItemImmutable =
									XmlConvert.ToBoolean(reader.Value.ToLowerInvariant());
								value.MakeItemImmutableSpecified = true;
							}
							break;

						default:
							// Unrecognised children, including unknown attributes of the request
							// element, are handed over with the request object.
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
