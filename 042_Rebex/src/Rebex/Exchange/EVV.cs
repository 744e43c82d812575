/*
 * Fills an MGT from XML, keeping only the RequestId node's content in D and skipping every other
 * name.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class EVV : RO<MGT> {
		public EVV(string pName) : base(pName) {
		}

		public static new EVV SB(string pName) {
			EVV singleton = FO.B<EVV>(pName);
			if (singleton == null) {
				singleton = new EVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, MGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "RequestId":
							// Takes the content with ReadContentAsString instead of stepping to
							// the child with Read and reading Value.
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
