/*
 * Reads an upload-items response element into an UploadItemsResponseMessage. The ItemId child goes
 * to ItemIdConverter through a subtree reader, and every other element goes to the
 * ResponseMessageConverter fetched once in the constructor.
 */
using System;
using System.Xml;

#pragma warning disable 1591

namespace Rebex.Net.Servers.Xml
{
	class UploadItemsResponseItemIdConverter : ObjectConverter<UploadItemsResponseMessage>
	{
		private ResponseMessageConverter _responseMessageConverter;
		private ItemIdConverter _itemIdConverter;

		public static UploadItemsResponseItemIdConverter Create(string elementName)
		{
			var result = ObjectConverter.GetConverter<UploadItemsResponseItemIdConverter>(elementName);
			if (result == null)
			{
				result = new UploadItemsResponseItemIdConverter(elementName);
				ObjectConverter.PutConverter(result);
			}
			return result;
		}

		public UploadItemsResponseItemIdConverter(string elementName)
			: base(elementName)
		{
			_responseMessageConverter = ResponseMessageConverter.Create(null);
		}

		public override void ReadXml(XmlReader reader, UploadItemsResponseMessage value)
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
