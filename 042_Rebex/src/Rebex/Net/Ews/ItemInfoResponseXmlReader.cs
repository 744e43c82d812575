/*
 * Reads an ItemInfoResponse. The Items element is parsed locally by an ArrayOfRealItemsXmlReader,
 * and every other element or attribute is handed, with the same object, to an
 * ExchangeServiceResponseXmlReader for the shared response fields. This reader is itself the
 * delegate used by both attachment-response readers here.
 */
using System;
using System.Xml;

using Rebex.Net.Ews.Data;

namespace Rebex.Net.Ews
{
	internal class ItemInfoResponseXmlReader : XmlObjectReader<ItemInfoResponse>
	{
		private ExchangeServiceResponseXmlReader responseMessageReader;
		private ArrayOfRealItemsXmlReader itemsReader;

		public static new ItemInfoResponseXmlReader Provide(string expectedRootNodeName)
		{
			var reader = NameCache.Get<ItemInfoResponseXmlReader>(expectedRootNodeName);
			if (reader == null)
			{
				reader = new ItemInfoResponseXmlReader(expectedRootNodeName);
				NameCache.Set(reader);
			}
			return reader;
		}

		public ItemInfoResponseXmlReader(string expectedRootNodeName)
			: base(expectedRootNodeName)
		{
			this.responseMessageReader = ExchangeServiceResponseXmlReader.Provide(null);
		}

		public override void Deserialize(XmlReader reader, ItemInfoResponse obj)
		{
			if (this.ShouldUseCustomContentReader(reader))
			{
				this.CleanReader(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Items":
							// The Items reader is fetched from the cache under the name Items each
							// time the element appears, and its result replaces any earlier Items
							// value.
							this.itemsReader = ArrayOfRealItemsXmlReader.Provide("Items");
							obj.Items = this.itemsReader.Deserialize(reader.ReadSubtree());
							this.ReadEndNode(reader, "Items");
							break;
						default:
							this.responseMessageReader.Deserialize(reader, obj);
							break;
					}
				}
				if (this.CleanReaderAfterNode)
				{
					this.CleanReader(reader);
				}
			} while (this.ReadNextNode(reader));
		}
	}
}
