/*
 * Fills an EGJ object from XML: FolderId and DistinguishedFolderId children of FolderIds become a
 * GXK array in RJ, the DeleteType value is converted by HHR.R into ZZ, and any other element or
 * attribute is passed with the same target to the MDR parser.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class CNR : PA<EGJ> {
		private MDR baseParser;

		private JH distinguishedFolderIdParser;
		private WH folderIdParser;

		public CNR(string name) : base(name) {
			baseParser = MDR.MH(null);
		}

		public static CNR MH(string name) {
			CNR alert = AA.N<CNR>(name);

			if (alert == null) {
				alert = new CNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, EGJ target) {
			if (CH(reader)) YH(reader);
			// The node the reader stands on is examined before NH is first called, since the loop
			// tests its condition at the end.
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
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
							target.RJ = list.ToArray();
							break;
						case "DeleteType":
							// The value is read as plain text; turning it into the value stored in
							// ZZ is left to HHR.R.
							var text = reader.ReadContentAsString();

							target.ZZ = HHR.R(text);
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
