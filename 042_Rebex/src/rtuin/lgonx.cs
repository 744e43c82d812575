/*
 * Fills a pnffs from XML whose elements each carry one boolean: CreateAssociated, CreateContents,
 * CreateHierarchy, Delete, Modify, Read and ViewPrivateItems map to separate fields, and other
 * names are passed over.
 */
namespace rtuin {
	using System;
	using System.Xml;
	using System.Xml.Serialization;


	internal class lgonx : dlzjm<pnffs> {
		static public lgonx pakgu(string elementName) {
			lgonx w = tjugs.dcvcu<lgonx>(elementName);
			if (w == null) {
				w = new lgonx(elementName);
				tjugs.bxkbt(w);
			}
			return w;
		}

		public lgonx(string elementName)
			: base(elementName) {
		}

		override public void pnnag(System.Xml.XmlReader reader, pnffs sender) {
			if (lbfyj(reader))
				kauyc(reader);
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string text;
					switch (reader.LocalName) {
					case "CreateAssociated":
						// An empty element is skipped, so its field keeps whatever value the pnffs
						// already had.
						if (!reader.IsEmptyElement) {
							reader.Read();
							text=reader.Value;
							// Convert.ToBoolean accepts true or false in any letter case, with
							// surrounding white space; other text, such as 1 or an empty string,
							// throws FormatException, and later elements then go unread.
							sender.yyxlj=System.Convert.ToBoolean(text);
						}
						break;
					case "CreateContents":
						if (!reader.IsEmptyElement) {
							reader.Read();
							text=reader.Value;
							sender.uqpgw=System.Convert.ToBoolean(text);
						}
						break;
					case "CreateHierarchy":
						if (!reader.IsEmptyElement) {
							reader.Read();
							text=reader.Value;
							sender.hfapg=System.Convert.ToBoolean(text);
						}
						break;
					case "Delete":
						if (!reader.IsEmptyElement) {
							reader.Read();
							text=reader.Value;
							sender.ingea=System.Convert.ToBoolean(text);
						}
						break;
					case "Modify":
						if (!reader.IsEmptyElement) {
							reader.Read();
							text=reader.Value;
							sender.tlynz=System.Convert.ToBoolean(text);
						}
						break;
					case "Read":
						if (!reader.IsEmptyElement) {
							reader.Read();
							text=reader.Value;
							sender.uccmq=System.Convert.ToBoolean(text);
						}
						break;
					case "ViewPrivateItems":
						if (!reader.IsEmptyElement) {
							reader.Read();
							text=reader.Value;
							sender.nrsmu=System.Convert.ToBoolean(text);
							// Only ViewPrivateItems has a companion flag, and it becomes true only
							// when the element has content and its text converts.
							sender.dzixh=true;
						}
						break;
					}
				}
				if (tmjpg)
					kauyc(reader);
			} while (xjgse(reader));
		}
	}
}
