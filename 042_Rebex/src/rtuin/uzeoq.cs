/*
 * Fills an eytry item's kfdsc from one of Constant, ExtendedFieldURI, IndexedFieldURI or FieldURI,
 * each read from a subtree reader by its own sub-parser. bjqql uses this parser for
 * FieldURIOrConstant and keeps the result in ubyzc. Unlike bjqql and ozghp it has no fallback, so
 * other element names leave the item unchanged.
 */
using System.Xml;

namespace rtuin {
	internal class uzeoq : dlzjm<eytry> {
		private pwboo constantParser;

		private nchzf extendedFieldParser;

		private sfnzw indexedFieldParser;

		private bbsnc otherParser;

		private yhupq fieldParser;

		public static uzeoq rpqqk(string p0) {
			uzeoq parser = tjugs.dcvcu<uzeoq>(p0);
			if (parser == null) {
				parser = new uzeoq(p0);
				tjugs.bxkbt(parser);
			}
			return parser;
		}

		public uzeoq(string elementName)
			: base(elementName) {
		}

		public override void pnnag(System.Xml.XmlReader reader, eytry item) {
			if (this.lbfyj(reader)) {
				this.kauyc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "Constant") {
						this.constantParser = pwboo.zwnbh("Constant");
						// All four branches write kfdsc, so a later match replaces an earlier one:
						// a FieldURI after a Constant leaves only the FieldURI result.
						item.kfdsc = this.constantParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "Constant");
					} else if (name == "ExtendedFieldURI") {
						this.extendedFieldParser = nchzf.hdegz("ExtendedFieldURI");
						item.kfdsc = this.extendedFieldParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "ExtendedFieldURI");
					} else if (name == "IndexedFieldURI") {
						this.indexedFieldParser = sfnzw.ollir("IndexedFieldURI");
						item.kfdsc = this.indexedFieldParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "IndexedFieldURI");
					} else if (name == "FieldURI") {
						this.fieldParser = yhupq.qwtph("FieldURI");
						item.kfdsc = this.fieldParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "FieldURI");
					}
				}
				if (this.tmjpg) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
		}
	}
}
