/*
 * Fills a cgdou from a response element that carries an item id. ItemId is parsed by an eeeik
 * reader over its own subtree. Every other element or attribute goes to a shared edwcc reader with
 * the same target.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class ItemIdResponseMessageReader : loqhh<cgdou>
	{
		public static ItemIdResponseMessageReader GetInstance(string path) { ItemIdResponseMessageReader obj = nddso.peips<ItemIdResponseMessageReader>(path); if (obj == null) { obj = new ItemIdResponseMessageReader(path); nddso.qovip(obj); }return obj; }

		public ItemIdResponseMessageReader(string path) : base(path)
		{
			// Built once with a null path, so the shared reader is not tied to one element name.
			responseMessageReader = edwcc.xcolc(null);
		}

		public override void uyzam(System.Xml.XmlReader reader, cgdou target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemId":
							itemIdReader = eeeik.vkrdm("ItemId");
							// The nested reader sees only the ItemId subtree; uugem then runs on
							// the outer reader with the same name.
							target.bipcc = itemIdReader.vccpr(reader.ReadSubtree());
							uugem(reader, "ItemId");
							break;
						default:
							// Names other than ItemId are handed on rather than skipped.
							responseMessageReader.uyzam(reader, target);
							break;
					}
				}
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}

		private edwcc responseMessageReader;

		private eeeik itemIdReader;
	}

}
