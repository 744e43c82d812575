/*
 * Fills a PGT from XML by giving each element or attribute node the loop reaches to one ZO reader
 * from ZO.SB(null); nodes of other kinds are skipped.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class JVV : RO<PGT> {
		private ZO baseFormatter;
		public JVV(string pName) : base(pName) {
			this.baseFormatter = ZO.SB(null);
		}

		public static new JVV SB(string pName) {
			JVV singleton = FO.B<JVV>(pName);
			if (singleton == null) {
				singleton = new JVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, PGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			// At least one pass runs before FB decides whether to continue.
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
