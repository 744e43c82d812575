/*
 * Reads an indexed field URI into a kmnww. FieldURI text is converted by wewnq.dyoen into vpchw,
 * FieldIndex text is stored unchanged in qmyqv, and any other element or attribute is handed to
 * the PathParser.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex;
using Rebex.Net.Ews;

namespace rtuin
{
	internal class IndexedFieldUriParser : dlzjm<kmnww>
	{
		#region constructors and factories

		public static IndexedFieldUriParser GetInstance(string elementName)
		{
			var instance = tjugs.dcvcu<IndexedFieldUriParser>(elementName);
			if (instance == null)
			{
				instance = new IndexedFieldUriParser(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}


		public IndexedFieldUriParser(string elementName)
			: base(elementName)
		{
			pathParser = PathParser.GetInstance(null);
		}

		#endregion

		#region methods

		private PathParser pathParser;
		public override void pnnag(XmlReader reader, kmnww value)
		{
			if (lbfyj(reader)) kauyc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element ||
					reader.NodeType == XmlNodeType.Attribute)
				{
					String uriText, localName, indexText;
					if ((localName = (reader.LocalName as String)) != null && localName == "FieldURI")
					{
						uriText = reader.ReadContentAsString();
						value.vpchw = wewnq.dyoen(uriText);
					}
					else if (localName != null && localName == "FieldIndex") {
						indexText = reader.ReadContentAsString();
						// The index stays a raw string with no parsing or range check here, so a
						// repeated FieldIndex simply overwrites the earlier one.
						value.qmyqv = indexText;
					}
					else pathParser.ParseBase(reader, value);
				}
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
		}
		#endregion
	}
}
