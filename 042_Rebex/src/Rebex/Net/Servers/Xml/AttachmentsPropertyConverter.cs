/*
 * Reads an attachments-response XML element into an AttachmentsResponseMessage. Children of
 * Attachments become an array of item and file attachments, and ConflictResults goes through
 * ConflictResultsConverter. Every other element is handed to the GetItemResponseItemsConverter
 * fetched in the constructor, which in turn hands its own unknown elements to
 * ResponseMessageConverter. ReadXml fills the object the caller passes in rather than returning a
 * new one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

#pragma warning disable 1591

namespace Rebex.Net.Servers.Xml
{
	class AttachmentsPropertyConverter : ObjectConverter<AttachmentsResponseMessage>
	{
		private GetItemResponseItemsConverter _itemsResponseConverter;
		private ItemAttachmentConverter _itemAttachmentConverter;
		private FileAttachmentConverter _fileAttachmentConverter;
		private ConflictResultsConverter _conflictResultsConverter;

		/// <summary>
		/// Returns the converter that ObjectConverter.GetConverter finds for this element name;
		/// only when that lookup returns null does it construct a new one and register it with
		/// PutConverter.
		/// </summary>
		public static AttachmentsPropertyConverter Create(string elementName)
		{
			var result = ObjectConverter.GetConverter<AttachmentsPropertyConverter>(elementName);
			if (result == null)
			{
				result = new AttachmentsPropertyConverter(elementName);
				ObjectConverter.PutConverter(result);
			}
			return result;
		}

		public AttachmentsPropertyConverter(string elementName)
			: base(elementName)
		{
			// The fallback converter is fetched once here with a null element name, while the
			// child converters are fetched inside ReadXml only when their element first appears.
			_itemsResponseConverter = GetItemResponseItemsConverter.Create(null);
		}

		public override void ReadXml(XmlReader reader, AttachmentsResponseMessage value)
		{
			// StartRead runs once before the loop, and Skip is called first only when it returns
			// true.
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
						// Walks the children of Attachments in document order. A child whose name
						// matches neither case adds no entry, so for the children ItemAttachment,
						// Foo and FileAttachment the array has two elements.
						while (NodeOnFirstNodeElementName(ExplicitSubTree))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (ExplicitSubTree.LocalName)
								{
									case "ItemAttachment":
										_itemAttachmentConverter = ItemAttachmentConverter.Create("ItemAttachment");
										ExplicitArray_Converter.Add(_itemAttachmentConverter.ReadObject(ExplicitSubTree.ReadSubtree()));
										ReadEndElement(reader, "ItemAttachment");
										break;
									case "FileAttachment":
										_fileAttachmentConverter = FileAttachmentConverter.Create("FileAttachment");
										ExplicitArray_Converter.Add(_fileAttachmentConverter.ReadObject(ExplicitSubTree.ReadSubtree()));
										ReadEndElement(reader, "FileAttachment");
										break;
								}
							}
							Skip(ExplicitSubTree);
						}
						// If Attachments has no recognised children the property becomes a
						// zero-length array, not null, and a second Attachments element would
						// replace the first array.
						value.Attachments = ExplicitArray_Converter.ToArray();
					}
					// CHILD:ConflictResults
					else if (reader.LocalName == "ConflictResults")
					{
						_conflictResultsConverter = ConflictResultsConverter.Create("ConflictResults");
						value.ConflictResults = _conflictResultsConverter.ReadObject(reader.ReadSubtree());
						ReadEndElement(reader, "ConflictResults");
					}
					else
					{
						// Elements other than Attachments and ConflictResults are passed on with
						// the same reader and target object, so the items and response-message
						// converters fill their fields in the same pass.
						_itemsResponseConverter.ReadXml(reader, value);
					}
				}
				// After each node the base class's _simpleNode flag decides whether Skip runs
				// before ContinueRead decides whether to loop again.
				if (_simpleNode)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}
}
