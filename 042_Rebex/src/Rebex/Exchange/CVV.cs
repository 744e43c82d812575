/*
 * Fills a UGT from XML by handing each element or attribute node the loop reaches to the single ZO
 * reader got from ZO.SB(null); other node kinds are passed over.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class CVV : RO<UGT> {
		/// <summary>
		/// Set once in the constructor and reused for every node and every call.
		/// </summary>
		private ZO baseFormatter;
		public CVV(string pName) : base(pName) {
			this.baseFormatter = ZO.SB(null);
		}

		public static new CVV SB(string pName) {
			CVV singleton = FO.B<CVV>(pName);
			if (singleton == null) {
				singleton = new CVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, UGT item) {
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
