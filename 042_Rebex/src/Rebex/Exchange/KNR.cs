/*
 * Fills a UGJ object from XML: each FolderChange inside FolderChanges is read by the FDR parser
 * and the results are stored as a QMJ array in KT, while any other element or attribute goes to
 * the MDR parser with the same target.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class KNR : PA<UGJ> {
		private MDR baseParser;

		private FDR folderChangeParser;

		public KNR(string name) : base(name) {
			baseParser = MDR.MH(null);
		}

		public static KNR MH(string name) {
			KNR alert = AA.N<KNR>(name);

			if (alert == null) {
				alert = new KNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, UGJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "FolderChanges":
							XmlReader subtree = reader.ReadSubtree();
							var list = new System.Collections.Generic.List<QMJ>();

							while (TH(subtree)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case "FolderChange":
											// MH is called on every match, so the field only holds
											// the parser used last.
											folderChangeParser = FDR.MH("FolderChange");
											list.Add(folderChangeParser.FH(subtree.ReadSubtree()));
											ZH(reader, "FolderChange");
											break;
									}
								}
								YH(subtree);
							}
							// A later FolderChanges element replaces the array built from an
							// earlier one.
							target.KT = list.ToArray();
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
