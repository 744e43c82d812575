/*
 * Fills a VCT from one XML element by walking its children: ExtendedFieldURI and Values are each
 * handed as a subtree to a nested reader, while Value takes the element's text directly. Names not
 * listed are skipped.
 */
using System;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class BVV : RO<VCT> {
		private RVV extendedFieldUriFormatter;
		private IVV valuesFormatter;
		public BVV(string pName) : base(pName) {
		}

		public static new BVV SB(string pName) {
			BVV singleton = FO.B<BVV>(pName);
			if (singleton == null) {
				singleton = new BVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, VCT item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "ExtendedFieldURI":
							// The nested reader is fetched again through SB on every match and
							// kept in the field.
							extendedFieldUriFormatter = RVV.SB("ExtendedFieldURI");
							item.D = extendedFieldUriFormatter.JB(reader.ReadSubtree());
							QB(reader, "ExtendedFieldURI");
							break;
						case "Value":
							// An empty Value element leaves J as it was; otherwise Read moves to
							// the first child, and that child's Value text is stored.
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value1 = reader.Value;

								item.J = value1;
							}
							break;
						case "Values":
							valuesFormatter = IVV.SB("Values");
							item.J = valuesFormatter.JB(reader.ReadSubtree());
							QB(reader, "Values");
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
