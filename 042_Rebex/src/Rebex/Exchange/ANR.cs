/*
 * Fills a SUJ object from XML by walking its nodes in turn. A FolderShape element is read by the
 * LDR parser into DC, FolderIds children become a GXK array in RJ, and any other element or
 * attribute goes to the MDR parser with the same target. Each parser comes from its static MH
 * method.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class ANR : PA<SUJ> {
		private MDR baseParser;

		private LDR folderShapeParser;
		private JH distinguishedFolderIdParser;
		private WH folderIdParser;

		public ANR(string name) : base(name) {
			baseParser = MDR.MH(null);
		}

		/// <summary>
		/// Asks AA.N for an instance under this name and builds a new one, handed to AA.A, only
		/// when that returns null.
		/// </summary>
		public static ANR MH(string name) {
			ANR alert = AA.N<ANR>(name);

			if (alert == null) {
				alert = new ANR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, SUJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "FolderShape":
							folderShapeParser = LDR.MH("FolderShape");
							target.DC = folderShapeParser.FH(reader.ReadSubtree());
							ZH(reader, "FolderShape");
							break;
						case "FolderIds":
							XmlReader subtree = reader.ReadSubtree();
							var list = new System.Collections.Generic.List<GXK>();

							while (TH(subtree)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case "DistinguishedFolderId":
											distinguishedFolderIdParser = JH.MH("DistinguishedFolderId");
											list.Add(distinguishedFolderIdParser.FH(subtree.ReadSubtree()));
											ZH(reader, "DistinguishedFolderId");
											break;
										case "FolderId":
											folderIdParser = WH.MH("FolderId");
											list.Add(folderIdParser.FH(subtree.ReadSubtree()));
											ZH(reader, "FolderId");
											break;
									}
								}
								YH(subtree);
							}
							// ToArray never gives null: with no matching child RJ gets an empty
							// array, and a second FolderIds element replaces the first array.
							target.RJ = list.ToArray();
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
