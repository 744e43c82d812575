/*
 * Reads a dvshl item by handing each element or attribute node to jqrvl on the shared bjqql
 * parser, so dvshl must be usable as the fplnt that method takes.
 */
using System.Xml;

namespace rtuin {
	internal class psohj : dlzjm<dvshl> {
		private bjqql pathParser;

		public static psohj zyehz(string p0) {
			psohj parser = tjugs.dcvcu<psohj>(p0);
			if (parser == null) {
				parser = new psohj(p0);
				tjugs.bxkbt(parser);
			}
			return parser;
		}

		public psohj(string elementName)
			: base(elementName) {
			this.pathParser = bjqql.aczoy((string)null);
		}

		public override void pnnag(System.Xml.XmlReader reader, dvshl item) {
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
