/*
 * Fills an IGT from XML by passing each element or attribute node met in the loop to a single ZO
 * reader obtained from ZO.SB(null); other node kinds are ignored.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class GVV : RO<IGT> {
		/// <summary>
		/// Assigned once in the constructor and shared by every node and call.
		/// </summary>
		private ZO baseFormatter;
		public GVV(string pName) : base(pName) {
			this.baseFormatter = ZO.SB(null);
		}

		public static new GVV SB(string pName) {
			GVV singleton = FO.B<GVV>(pName);
			if (singleton == null) {
				singleton = new GVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, IGT item) {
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
