/*
 * Reads an xuvfy item, taking only FolderId, which the dxyhv parser reads into ktpdt. Every other
 * element or attribute is ignored and not stored.
 */
using System.Xml;

namespace rtuin {
	internal class tvahq : dlzjm<xuvfy> {
		private dxyhv folderIdParser;

		public static tvahq jhila(string p0) {
			tvahq parser = tjugs.dcvcu<tvahq>(p0);
			if (parser == null) {
				parser = new tvahq(p0);
				tjugs.bxkbt(parser);
			}
			return parser;
		}

		public tvahq(string elementName)
			: base(elementName) {
		}

		public override void pnnag(System.Xml.XmlReader reader, xuvfy item) {
			if (this.lbfyj(reader)) {
				this.kauyc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "FolderId") {
						this.folderIdParser = dxyhv.mkjol("FolderId");
						// If FolderId occurs more than once, the last one read replaces earlier
						// values.
						item.ktpdt = this.folderIdParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "FolderId");
					}
				}
				if (this.tmjpg) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
		}
	}
}
