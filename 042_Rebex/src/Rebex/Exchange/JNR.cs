/*
 * Fills an IGJ object from XML. ToFolderId is read by the MI parser into DZ, FolderIds children of
 * either folder id form become a GXK array in RJ, and any other element or attribute goes to the
 * MDR parser. FNR and SNR rely on this class for all their parsing.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class JNR : PA<IGJ> {
		private MDR baseParser;

		private MI toFolderIdParser;
		private WH folderIdParser;
		private JH distinguishedFolderIdParser;

		public JNR(string name) : base(name) {
			baseParser = MDR.MH(null);
		}

		public static JNR MH(string name) {
			JNR alert = AA.N<JNR>(name);

			if (alert == null) {
				alert = new JNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, IGJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						// ReadSubtree hands MI a reader limited to this element and its
						// descendants, so it cannot read past ToFolderId.
						case "ToFolderId":
							toFolderIdParser = MI.MH("ToFolderId");
							target.DZ = toFolderIdParser.FH(reader.ReadSubtree());
							ZH(reader, "ToFolderId");
							break;
						case "FolderIds":
							XmlReader subtree = reader.ReadSubtree();
							var list = new System.Collections.Generic.List<GXK>();

							while (TH(subtree)) {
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
							// Children are kept in document order; if FolderIds has none that
							// match, RJ becomes an empty array, not null.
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
