/*
 * Reads an attachment-info response element into an AttachmentInfoResponseMessage. Children of
 * Attachments are read as FileAttachment or ItemAttachment objects, each through its own converter
 * on a subtree reader, and are collected in document order into an array. All other elements go to
 * the ResponseMessageConverter fetched in the constructor. Unlike AttachmentsPropertyConverter,
 * there is no ConflictResults branch, and the fallback is the response-message converter directly
 * rather than the get-item one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

#pragma warning disable 1591

namespace Rebex.Net.Servers.Xml
{
	class ItemResponseAttachmentConverter : ObjectConverter<AttachmentInfoResponseMessage>
	{
		private ResponseMessageConverter _responseMessageConverter;
		private FileAttachmentConverter _fileAttachmentConverter;
		private ItemAttachmentConverter _itemAttachmentConverter;

		public static ItemResponseAttachmentConverter Create(string elementName)
		{
			var result = ObjectConverter.GetConverter<ItemResponseAttachmentConverter>(elementName);
			if (result == null)
			{
				result = new ItemResponseAttachmentConverter(elementName);
				ObjectConverter.PutConverter(result);
			}
			return result;
		}

		public ItemResponseAttachmentConverter(string elementName)
			: base(elementName)
		{
			_responseMessageConverter = ResponseMessageConverter.Create(null);
		}

		public override void ReadXml(XmlReader reader, AttachmentInfoResponseMessage value)
		{
			if (StartRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// CHILD:Attachments
					if (reader.LocalName == "Attachments")
					{
						XmlReader ExplicitSubTree = reader.ReadSubtree();
						List<Attachment> ExplicitArray_Converter = new List<Attachment>();
						// Children other than FileAttachment and ItemAttachment are skipped
						// without an entry, so the array can hold fewer items than Attachments has
						// children.
						while (NodeOnFirstNodeElementName(ExplicitSubTree))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (ExplicitSubTree.LocalName)
								{
									case "FileAttachment":
										_fileAttachmentConverter = FileAttachmentConverter.Create("FileAttachment");
										ExplicitArray_Converter.Add(_fileAttachmentConverter.ReadObject(ExplicitSubTree.ReadSubtree()));
										ReadEndElement(reader, "FileAttachment");
										break;
									case "ItemAttachment":
										_itemAttachmentConverter = ItemAttachmentConverter.Create("ItemAttachment");
										ExplicitArray_Converter.Add(_itemAttachmentConverter.ReadObject(ExplicitSubTree.ReadSubtree()));
										ReadEndElement(reader, "ItemAttachment");
										break;
								}
							}
							Skip(ExplicitSubTree);
						}
						// An Attachments element with no recognised children gives a zero-length
						// array rather than null.
						value.Attachments = ExplicitArray_Converter.ToArray();
					}
					else
					{
						// Other elements fill the same object through the shared response-message
						// converter.
						_responseMessageConverter.ReadXml(reader, value);
					}
				}
				if (_simpleNode)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}
}
