/*
 * Fills an fplnt item from the URI elements it meets. FieldURI, IndexedFieldURI and
 * ExtendedFieldURI are each parsed by their own sub-parser into yqtzr. FieldURIOrConstant is
 * parsed by uzeoq into ubyzc, and any other element or attribute goes to a qcdnb parser. The path
 * wrappers in this folder send each node to jqrvl.
 */
using System.Xml;

namespace rtuin {
	internal class bjqql : jwizo {
		/// <summary>
		/// Set once in the constructor, while the other sub-parser fields are fetched again by name
		/// each time their element appears.
		/// </summary>
		private qcdnb fallbackParser;

		private yhupq fieldParser;

		private sfnzw indexedFieldParser;

		private nchzf extendedFieldParser;

		private uzeoq fieldOrConstantParser;

		public static bjqql aczoy(string p0) {
			// A new parser is built and handed to tjugs.bxkbt only when tjugs.dcvcu returns null
			// for p0; otherwise the instance dcvcu returns is used.
			bjqql parser = tjugs.dcvcu<bjqql>(p0);
			if (parser == null) {
				parser = new bjqql(p0);
				tjugs.bxkbt(parser);
			}
			return parser;
		}

		public bjqql(string elementName)
			: base(elementName) {
			this.fallbackParser = qcdnb.btcpn((string)null);
		}

		public void jqrvl(System.Xml.XmlReader reader, fplnt item) {
			if (this.lbfyj(reader)) {
				this.kauyc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string name = reader.LocalName;
					if (name == "FieldURI") {
						this.fieldParser = yhupq.qwtph("FieldURI");
						// All three URI forms write yqtzr, so when several appear, the last one
						// read wins.
						item.yqtzr = this.fieldParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "FieldURI");
					} else if (name == "IndexedFieldURI") {
						this.indexedFieldParser = sfnzw.ollir("IndexedFieldURI");
						item.yqtzr = this.indexedFieldParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "IndexedFieldURI");
					} else if (name == "ExtendedFieldURI") {
						this.extendedFieldParser = nchzf.hdegz("ExtendedFieldURI");
						item.yqtzr = this.extendedFieldParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "ExtendedFieldURI");
					} else if (name == "FieldURIOrConstant") {
						this.fieldOrConstantParser = uzeoq.rpqqk("FieldURIOrConstant");
						item.ubyzc = this.fieldOrConstantParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "FieldURIOrConstant");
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
