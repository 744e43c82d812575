/*
 * Adds ExtendedProperty entries read from XML to a KCT: each is parsed by the BVV reader and
 * appended to a list seeded from the item's current D array, which is written back at the end.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class MVV : RO<KCT> {
		private BVV extendedPropertyFormatter;
		public MVV(string pName) : base(pName) {
		}

		public static new MVV SB(string pName) {
			MVV singleton = FO.B<MVV>(pName);
			if (singleton == null) {
				singleton = new MVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, KCT item) {
			if (LB(reader)) {
				GB(reader);
			}
			List<VCT> ExtendedProperties;

			// Seeding keeps earlier entries: with two already in D and three ExtendedProperty
			// elements read, D ends with five, the old two first.
			if (item.D == null) {
				ExtendedProperties = new List<VCT>();
			} else {
				ExtendedProperties = new List<VCT>(item.D);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "ExtendedProperty":
							extendedPropertyFormatter = BVV.SB("ExtendedProperty");
							ExtendedProperties.Add(extendedPropertyFormatter.JB(reader.ReadSubtree()));
							QB(reader, "ExtendedProperty");
							break;
						default:
							break;
					}
				}
				if (YB) {
					GB(reader);
				}
			} while (FB(reader));
			item.D = ExtendedProperties.ToArray();
		}
	}
}
