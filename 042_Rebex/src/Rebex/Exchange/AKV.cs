/*
 * Fills a CGT from XML by passing each element or attribute node the loop reaches to one ZO reader
 * taken from ZO.SB(null) in the constructor; other node kinds are passed over.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class AKV : RO<CGT> {
		private ZO baseFormatter;
		public AKV(string pName) : base(pName) {
			this.baseFormatter = ZO.SB(null);
		}

		public static new AKV SB(string pName) {
			AKV singleton = FO.B<AKV>(pName);
			if (singleton == null) {
				singleton = new AKV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, CGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			// The do form checks the first node before FB is ever called.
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
