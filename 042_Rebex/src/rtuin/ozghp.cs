/*
 * Fills a jfknl item's zeziy from whichever of IndexedFieldURI, FieldURI or ExtendedFieldURI it
 * meets, each parsed by its own sub-parser over a subtree reader. Any other element or attribute
 * goes to the qcdnb parser set in the constructor. It matches the first three branches of bjqql
 * but stores into zeziy and has no FieldURIOrConstant case.
 */
using System.Xml;

namespace rtuin {
	internal class ozghp : dlzjm<jfknl> {
		private qcdnb fallbackParser;

		private sfnzw indexedFieldParser;

		private yhupq fieldParser;

		private nchzf extendedFieldParser;

		public static ozghp iblrv(string p0) {
			ozghp parser = tjugs.dcvcu<ozghp>(p0);
			if (parser == null) {
				parser = new ozghp(p0);
				tjugs.bxkbt(parser);
			}
			return parser;
		}

		public ozghp(string elementName)
			: base(elementName) {
			this.fallbackParser = qcdnb.btcpn((string)null);
		}

		public override void pnnag(System.Xml.XmlReader reader, jfknl item) {
			if (this.lbfyj(reader)) {
				this.kauyc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "IndexedFieldURI") {
						this.indexedFieldParser = sfnzw.ollir("IndexedFieldURI");
						// Each branch overwrites zeziy, so with several URI elements the last one
						// read is kept.
						item.zeziy = this.indexedFieldParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "IndexedFieldURI");
					} else if (name == "FieldURI") {
						this.fieldParser = yhupq.qwtph("FieldURI");
						item.zeziy = this.fieldParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "FieldURI");
					} else if (name == "ExtendedFieldURI") {
						this.extendedFieldParser = nchzf.hdegz("ExtendedFieldURI");
						item.zeziy = this.extendedFieldParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "ExtendedFieldURI");
					} else {
						this.fallbackParser.wtjua(reader, item);
					}
				}
				if (this.tmjpg) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
		}
	}
}
