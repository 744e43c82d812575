/*
 * Reads an abgoz item by passing every element or attribute node, unchanged, to ihvno on the itvux
 * parser fetched in the constructor with a null name. This class adds no element handling of its
 * own.
 */
using System.Xml;

namespace rtuin {
	internal class lducm : dlzjm<abgoz> {
		private itvux innerParser;

		public static lducm vrcks(string p0) {
			lducm parser = tjugs.dcvcu<lducm>(p0);
			if (parser == null) {
				parser = new lducm(p0);
				tjugs.bxkbt(parser);
			}
			return parser;
		}

		public lducm(string elementName)
			: base(elementName) {
			this.innerParser = itvux.qtnlp((string)null);
		}

		public override void pnnag(System.Xml.XmlReader reader, abgoz item) {
			if (this.lbfyj(reader)) {
				this.kauyc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					this.innerParser.ihvno(reader, item);
				}
				if (this.tmjpg) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
		}
	}
}
