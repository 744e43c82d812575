/*
 * Fills an AGT from XML holding two lists: Groups, whose ImGroup children the FVV reader parses
 * into OGT entries, and Personas, whose Persona children the UVV reader parses into LCT entries.
 * Each list becomes an array once its subtree is finished.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Exchange {
	internal class HVV : RO<AGT> {
		private FVV imGroupFormatter;
		private UVV personaFormatter;
		public HVV(string pName) : base(pName) {
		}

		public static new HVV SB(string pName) {
			HVV singleton = FO.B<HVV>(pName);
			if (singleton == null) {
				singleton = new HVV(pName);
				FO.N(singleton);
			}
			return singleton;
		}

		public override void JB(XmlReader reader, AGT item) {
			if (LB(reader)) {
				GB(reader);
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Groups":
							XmlReader subtreeElemectReaderB = reader.ReadSubtree();
							// Each list is rebuilt from empty, so a second Groups element replaces
							// D rather than adding to it, and one without ImGroup children yields
							// an empty array.
							List<OGT> Groups = new List<OGT>();

							while (HB(subtreeElemectReaderB)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtreeElemectReaderB.LocalName) {
										case "ImGroup":
											imGroupFormatter = FVV.SB("ImGroup");
											Groups.Add(imGroupFormatter.JB(subtreeElemectReaderB.ReadSubtree()));
											QB(reader, "ImGroup");
											break;
										default:
											break;
									}
								}
								// Called on the subtree reader after every child, whether or not
								// it was an ImGroup, before HB is tested again.
								GB(subtreeElemectReaderB);
							}
							item.D = Groups.ToArray();
							break;
						case "Personas":
							XmlReader subtreeElemectReaderC = reader.ReadSubtree();
							List<LCT> Personas = new List<LCT>();

							while (HB(subtreeElemectReaderC)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtreeElemectReaderC.LocalName) {
										case "Persona":
											personaFormatter = UVV.SB("Persona");
											Personas.Add(personaFormatter.JB(subtreeElemectReaderC.ReadSubtree()));
											QB(reader, "Persona");
											break;
										default:
											break;
									}
								}
								GB(subtreeElemectReaderC);
							}
							item.J = Personas.ToArray();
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
