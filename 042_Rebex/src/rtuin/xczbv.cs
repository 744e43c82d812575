/*
 * Reads an iosll item by forwarding every element or attribute node to jqrvl on the bjqql parser
 * obtained with a null name, so iosll must convert to fplnt.
 */
using System.Xml;

namespace rtuin {
	internal class xczbv : dlzjm<iosll> {
		private bjqql pathParser;

		public static xczbv ckcpq(string p0) {
			xczbv parser = tjugs.dcvcu<xczbv>(p0);
			if (parser == null) {
				parser = new xczbv(p0);
				tjugs.bxkbt(parser);
			}
			return parser;
		}

		public xczbv(string elementName)
			: base(elementName) {
			this.pathParser = bjqql.aczoy((string)null);
		}

		public override void pnnag(System.Xml.XmlReader reader, iosll item) {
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
