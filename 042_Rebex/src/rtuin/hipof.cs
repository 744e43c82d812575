/*
 * Reads a ugita item. A Notification element is parsed as a whole by the jrlzg parser and stored
 * in tffqa. Every other element or attribute is passed to the vmnyu parser created in the
 * constructor.
 */
using System.Xml;

namespace rtuin {
	internal class hipof : dlzjm<ugita> {
		private vmnyu fallbackParser;

		private jrlzg notificationParser;

		public static hipof ljmqc(string p0) {
			hipof parser = tjugs.dcvcu<hipof>(p0);
			if (parser == null) {
				parser = new hipof(p0);
				tjugs.bxkbt(parser);
			}
			return parser;
		}

		public hipof(string elementName)
			: base(elementName) {
			this.fallbackParser = vmnyu.akmer((string)null);
		}

		public override void pnnag(System.Xml.XmlReader reader, ugita item) {
			if (this.lbfyj(reader)) {
				this.kauyc(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "Notification") {
						this.notificationParser = jrlzg.hzfuc("Notification");
						// A second Notification element replaces the first in tffqa.
						item.tffqa = this.notificationParser.wfwje(reader.ReadSubtree());
						this.bhzob(reader, "Notification");
					} else {
						this.fallbackParser.pnnag(reader, item);
					}
				}
				if (this.tmjpg) {
					this.kauyc(reader);
				}
			} while (this.xjgse(reader));
		}
	}
}
