/*
 * Fills a KUJ object from XML: each ItemId inside ItemIds is read by the WL parser and the results
 * are stored in order as a UIK array in JK; every other element or attribute goes to the MDR
 * parser with the same target.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class TNR : PA<KUJ> {
		private MDR baseParser;

		private WL itemIdParser;

		public TNR(string name) : base(name) {
			baseParser = MDR.MH(null);
		}

		public static TNR MH(string name) {
			TNR alert = AA.N<TNR>(name);

			if (alert == null) {
				alert = new TNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, KUJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "ItemIds":
							XmlReader subtree = reader.ReadSubtree();
							var list = new System.Collections.Generic.List<UIK>();

							while (TH(subtree)) {
								// Only ItemId children are taken; any other name inside ItemIds
								// adds nothing to the list.
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case "ItemId":
											itemIdParser = WL.MH("ItemId");
											list.Add(itemIdParser.FH(subtree.ReadSubtree()));
											ZH(reader, "ItemId");
											break;
									}
								}
								YH(subtree);
							}
							target.JK = list.ToArray();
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
