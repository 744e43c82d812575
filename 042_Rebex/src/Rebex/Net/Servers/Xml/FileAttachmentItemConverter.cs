/*
 * Reads an export-items response element into an ExportItemsResponseMessage. ItemId goes through
 * ItemIdConverter, Data is decoded from Base64 text into bytes, and any other element is handed to
 * the ResponseMessageConverter fetched in the constructor.
 */
using System;
using System.Xml;

#pragma warning disable 1591

namespace Rebex.Net.Servers.Xml
{
	class FileAttachmentItemConverter : ObjectConverter<ExportItemsResponseMessage>
	{
		private ResponseMessageConverter _responseMessageConverter;
		private ItemIdConverter _itemIdConverter;

		public static FileAttachmentItemConverter Create(string elementName)
		{
			var result = ObjectConverter.GetConverter<FileAttachmentItemConverter>(elementName);
			if (result == null)
			{
				result = new FileAttachmentItemConverter(elementName);
				ObjectConverter.PutConverter(result);
			}
			return result;
		}

		public FileAttachmentItemConverter(string elementName)
			: base(elementName)
		{
			_responseMessageConverter = ResponseMessageConverter.Create(null);
		}

		public override void ReadXml(XmlReader reader, ExportItemsResponseMessage value)
		{
			if (StartRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// CHILD:ItemId
					if (reader.LocalName == "ItemId")
					{
						// The ItemId converter is looked up only when an ItemId element appears,
						// and its result replaces any earlier ItemId.
						_itemIdConverter = ItemIdConverter.Create("ItemId");
						value.ItemId = _itemIdConverter.ReadObject(reader.ReadSubtree());
						ReadEndElement(reader, "ItemId");
					}
					// CHILD:Data
					else if (reader.LocalName == "Data")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string Content = reader.Value;
							// The Data text is Base64, so "AQID" becomes the three bytes 1, 2, 3.
							// Malformed text makes Convert.FromBase64String throw FormatException,
							// and an empty Data element leaves the property untouched.
							value.Data = System.Convert.FromBase64String(Content);
						}
					}
					else
					{
						// Unrecognised elements go to the shared response-message converter with
						// the same target object.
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
