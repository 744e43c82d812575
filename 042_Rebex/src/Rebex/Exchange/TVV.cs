/*
 * Fills a BGT from XML: HasChanged becomes a boolean in LV, PictureData is base64-decoded into a
 * byte array in GV, and other element or attribute nodes are passed to the shared ZO reader.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class TVV : RO<BGT> {
		private ZO baseFormatter;
		public TVV(string pName) : base(pName) {
			baseFormatter = ZO.SB(null);
		}

		public static new TVV SB(string pName) {
			TVV singleton = FO.B<TVV>(pName);
			if (singleton == null) {
				singleton = new TVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, BGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "HasChanged":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value1 = reader.Value;

								item.LV = Convert.ToBoolean(value1);
							}
							break;
						case "PictureData":
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value2 = reader.Value;

								// Convert.FromBase64String turns "AQID" into the three bytes 1, 2,
								// 3 and throws FormatException on text that is not valid base64.
								item.GV = Convert.FromBase64String(value2);
							}
							break;
						default:
							baseFormatter.JB(reader, item);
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
