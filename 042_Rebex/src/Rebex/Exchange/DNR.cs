/*
 * Fills a QGJ object from XML: FolderIds children become a GXK array in RJ, DeleteType goes
 * through HHR.R into ZZ, DeleteSubFolders is read as a boolean into JT, and any other element or
 * attribute is passed on to the MDR parser with the same target.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class DNR : PA<QGJ> {
		private MDR baseParser;

		private WH folderIdParser;
		private JH distinguishedFolderIdParser;

		public DNR(string name) : base(name) {
			baseParser = MDR.MH(null);
		}

		public static DNR MH(string name) {
			DNR alert = AA.N<DNR>(name);

			if (alert == null) {
				alert = new DNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, QGJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "FolderIds":
							XmlReader subtree = reader.ReadSubtree();
							var list = new System.Collections.Generic.List<GXK>();

							while (TH(subtree)) {
								// Child names other than FolderId and DistinguishedFolderId match
								// no case and add nothing to the list.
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
							target.RJ = list.ToArray();
							break;
						case "DeleteType":
							var text = reader.ReadContentAsString();

							target.ZZ = HHR.R(text);
							break;
						case "DeleteSubFolders":
							// ReadContentAsBoolean follows XML Schema rules, so true, false, 1 and
							// 0 are accepted and other text makes it throw.
							target.JT = reader.ReadContentAsBoolean();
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
