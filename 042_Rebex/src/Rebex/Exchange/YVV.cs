/*
 * Fills an NGT from XML by handing each element or attribute node the loop reaches to a single ZO
 * reader from ZO.SB(null); other node kinds are passed over.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class YVV : RO<NGT> {
		private ZO baseFormatter;
		public YVV(string pName) : base(pName) {
			this.baseFormatter = ZO.SB(null);
		}

		public static new YVV SB(string pName) {
			YVV singleton = FO.B<YVV>(pName);
			if (singleton == null) {
				singleton = new YVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, NGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			// The first node is inspected before FB is first called.
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					this.baseFormatter.JB(reader, item);
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
		}
	}
}
