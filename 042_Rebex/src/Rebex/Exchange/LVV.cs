/*
 * Fills an XGT from XML by forwarding each element or attribute node the loop reaches to one ZO
 * reader got from ZO.SB(null); other node kinds are passed over.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class LVV : RO<XGT> {
		/// <summary>
		/// Created once in the constructor and reused on every call.
		/// </summary>
		private ZO baseFormatter;
		public LVV(string pName) : base(pName) {
			this.baseFormatter = ZO.SB(null);
		}

		public static new LVV SB(string pName) {
			LVV singleton = FO.B<LVV>(pName);
			if (singleton == null) {
				singleton = new LVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, XGT item) {
			if (LB(reader)) {
				GB(reader);
			}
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
