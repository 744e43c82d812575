/*
 * Fills a WUJ object from XML. FolderShape, either page view form and Restriction are each read by
 * their own parser into DC, AC and OY, and ParentFolderIds becomes a GXK array in WY. Traversal
 * text is converted by UPR.R into QY, and any other element or attribute goes to the MDR parser
 * with the same target.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class YNR : PA<WUJ> {
		private MDR baseParser;

		private LDR folderShapeParser;
		private TDR fractionalPageViewParser;
		private NDR indexedPageViewParser;
		private LQ restrictionParser;
		private WH folderIdParser;
		private JH distinguishedFolderIdParser;

		public YNR(string name) : base(name) {
			baseParser = MDR.MH(null);
		} 

		public static YNR MH(string name) {
			YNR alert = AA.N<YNR>(name);

			if (alert == null) {
				alert = new YNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, WUJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "FolderShape":
							folderShapeParser = LDR.MH("FolderShape");
							target.DC = folderShapeParser.FH(reader.ReadSubtree());
							ZH(reader, "FolderShape");
							break;
						// Both page view forms write AC, so if both appear the one read later
						// wins.
						case "FractionalPageFolderView":
							fractionalPageViewParser = TDR.MH("FractionalPageFolderView");
							target.AC = fractionalPageViewParser.FH(reader.ReadSubtree());
							ZH(reader, "FractionalPageFolderView");
							break;
						case "IndexedPageFolderView":
							indexedPageViewParser = NDR.MH("IndexedPageFolderView");
							target.AC = indexedPageViewParser.FH(reader.ReadSubtree());
							ZH(reader, "IndexedPageFolderView");
							break;
						case "Restriction":
							restrictionParser = LQ.MH("Restriction");
							target.OY = restrictionParser.FH(reader.ReadSubtree());
							ZH(reader, "Restriction");
							break;
						case "ParentFolderIds":
							XmlReader subtree = reader.ReadSubtree();
							var list = new System.Collections.Generic.List<GXK>();

							while (TH(subtree)) {
								// FolderId and DistinguishedFolderId children go into one list in
								// document order; other names are skipped.
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case "FolderId":
											folderIdParser = WH.MH("FolderId");
											list.Add(folderIdParser.FH(subtree.ReadSubtree()));
											ZH(reader, "FolderId");
											break;
										case "DistinguishedFolderId":
											distinguishedFolderIdParser = JH.MH("DistinguishedFolderId");
											list.Add(distinguishedFolderIdParser.FH(subtree.ReadSubtree()));
											ZH(reader, "DistinguishedFolderId");
											break;
									}
								}
								YH(subtree);
							}
							// A later ParentFolderIds element replaces WY rather than adding to
							// it.
							target.WY = list.ToArray();
							break;
						case "Traversal":
							// The value is read as text and handed to UPR.R, which alone decides
							// how it maps to QY.
							var text = reader.ReadContentAsString();

							target.QY = UPR.R(text);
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
