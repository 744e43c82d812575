/*
 * Reads an ntmyy item by forwarding every element or attribute node to jqrvl on the bjqql parser
 * set in the constructor, so ntmyy must convert to fplnt.
 */
using System.Xml;

namespace rtuin {
	internal class kzqef : dlzjm<ntmyy> {
		private bjqql pathParser;

		public static kzqef fjrph(string p0) {
			kzqef parser = tjugs.dcvcu<kzqef>(p0);
			if (parser == null) {
				parser = new kzqef(p0);
				tjugs.bxkbt(parser);
			}
			return parser;
		}

		public kzqef(string elementName)
			: base(elementName) {
			this.pathParser = bjqql.aczoy((string)null);
		}

		public override void pnnag(System.Xml.XmlReader reader, ntmyy item) {
			if (this.lbfyj(reader)) {
				this.kauyc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					this.pathParser.jqrvl(reader, item);
				}
				if (this.tmjpg) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
		}
	}
}
