/*
 * Reads a get-item response element into a GetItemResponseMessage. The Items child is read by
 * MessagePropertyConverter, and every other element goes to the ResponseMessageConverter fetched
 * in the constructor. AttachmentsPropertyConverter and UpdateItemResponseConflictResultsConverter
 * hand their own unknown elements to this converter, so it sits in the middle of their fallback
 * chain.
 */
using System;
using System.Xml;

#pragma warning disable 1591

namespace Rebex.Net.Servers.Xml
{
	class GetItemResponseItemsConverter : ObjectConverter<GetItemResponseMessage>
	{
		private ResponseMessageConverter _responseMessageConverter;
		private MessagePropertyConverter _itemsConverter;

		public static GetItemResponseItemsConverter Create(string elementName)
		{
			var result = ObjectConverter.GetConverter<GetItemResponseItemsConverter>(elementName);
			if (result == null)
			{
				result = new GetItemResponseItemsConverter(elementName);
				ObjectConverter.PutConverter(result);
			}
			return result;
		}

		public GetItemResponseItemsConverter(string elementName)
			: base(elementName)
		{
			_responseMessageConverter = ResponseMessageConverter.Create(null);
		}

		public override void ReadXml(XmlReader reader, GetItemResponseMessage value)
		{
			if (StartRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// CHILD:Items
					if (reader.LocalName == "Items")
					{
						_itemsConverter = MessagePropertyConverter.Create("Items");
						// The whole Items element, not each of its children, is given to
						// MessagePropertyConverter, and that converter's single result becomes
						// Items.
						value.Items = _itemsConverter.ReadObject(reader.ReadSubtree());
						ReadEndElement(reader, "Items");
					}
					else
					{
						// Anything other than Items, including elements passed down from the
						// converters that use this one as a fallback, goes on to the
						// response-message converter.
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
