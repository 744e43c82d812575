/*
 * Fills a JUJ object from XML: each Item child of Items is read by the ADR parser and the results
 * are kept in order as an FHJ array in QZ; all other elements and attributes go to the MDR parser
 * with the same target.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class NNR : PA<JUJ> {
		private MDR baseParser;

		private ADR itemParser;

		public NNR(string name) : base(name) {
			baseParser = MDR.MH(null);
		}

		public static NNR MH(string name) {
			NNR alert = AA.N<NNR>(name);

			if (alert == null) {
				alert = new NNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, JUJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Items":
							XmlReader subtree = reader.ReadSubtree();
							var list = new System.Collections.Generic.List<FHJ>();

							while (TH(subtree)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case "Item":
											itemParser = ADR.MH("Item");
											list.Add(itemParser.FH(subtree.ReadSubtree()));
											ZH(reader, "Item");
											break;
									}
								}
								YH(subtree);
							}
							// Children named anything but Item are skipped, so QZ may be empty
							// even when Items has content.
							target.QZ = list.ToArray();
							break;
						default:
							baseParser.FH(reader, target);
							break;
					}
				}
				if (DH) YH(reader);
			} while (NH(reader));
		}
	}
}
