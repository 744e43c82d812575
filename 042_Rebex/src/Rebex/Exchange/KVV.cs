/*
 * Fills an HGT from XML, storing the content of the Result node in D and ignoring all other names.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class KVV : RO<HGT> {
		public KVV(string pName) : base(pName) {
		}

		public static new KVV SB(string pName) {
			KVV singleton = FO.B<KVV>(pName);
			if (singleton == null) {
				singleton = new KVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, HGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Result":
							// The string from ReadContentAsString overwrites D each time a Result
							// node is met, so the last one wins.
							item.D = reader.ReadContentAsString();
							break;
						default:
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
