/*
 * Fills a ZGT from XML: an ImItemList child goes to the HVV reader, which builds the groups and
 * personas lists, and the result lands in QV; every other element or attribute node is passed to
 * the shared ZO reader.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class QVV : RO<ZGT> {
		private ZO baseFormatter;
		private HVV imItemListFormatter;
		public QVV(string pName) : base(pName) {
			this.baseFormatter = ZO.SB(null);
		}

		public static new QVV SB(string pName) {
			QVV singleton = FO.B<QVV>(pName);
			if (singleton == null) {
				singleton = new QVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, ZGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "ImItemList":
							imItemListFormatter = HVV.SB("ImItemList");
							item.QV = imItemListFormatter.JB(reader.ReadSubtree());
							QB(reader, "ImItemList");
							break;
						// Anything not named ImItemList reaches the ZO reader from here.
						default:
							this.baseFormatter.JB(reader, item);
							break;
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
	}
}
