/*
 * Fills an lilnt from an export response element. ItemId is parsed by an eeeik reader over its own
 * subtree, and Data is decoded from base64 into bytes. Any other element or attribute goes to a
 * shared edwcc reader, which writes the common response fields onto the same target.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class ExportItemsResponseMessageReader : loqhh<lilnt>
	{
		public static ExportItemsResponseMessageReader GetInstance(string path) { ExportItemsResponseMessageReader obj = nddso.peips<ExportItemsResponseMessageReader>(path); if (obj == null) { obj = new ExportItemsResponseMessageReader(path); nddso.qovip(obj); }return obj; }

		public ExportItemsResponseMessageReader(string path) : base(path)
		{
			// Fetched once with a null path and reused for every element or attribute this reader
			// does not match itself.
			responseMessageReader = edwcc.xcolc(null);
		}

		public override void uyzam(System.Xml.XmlReader reader, lilnt target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			// The do-while handles the node the reader starts on before ovvrv is first consulted.
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ItemId":
							itemIdReader = eeeik.vkrdm("ItemId");
							// ReadSubtree limits the nested reader to the ItemId element and its
							// descendants; uugem then runs on the outer reader with the element
							// name.
							target.rivrg = itemIdReader.vccpr(reader.ReadSubtree());
							uugem(reader, "ItemId");
							break;
						case "Data":
							// A self-closed Data leaves sxcwv unset. Otherwise Read steps onto the
							// text child and its Value is decoded, so `<Data></Data>` yields a
							// zero-length array and invalid base64 throws FormatException.
							if (reader.IsEmptyElement) break;
							reader.Read();
							string data = reader.Value;
							target.sxcwv = System.Convert.FromBase64String(data);
							break;
						default:
							// Unmatched names are not skipped here; the shared reader gets the
							// same target and the reader at its current position.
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
