/*
 * Fills an RUJ object from XML. ParentFolderId is read by the MI parser into UY, and the Folders
 * element is read child by child, each of five folder kinds going to its own parser, with the
 * results gathered as one GDJ array in ST. Any other element or attribute goes to the MDR parser
 * with the same target.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class ZNR : PA<RUJ> {
		private MDR baseParser;

		/// <summary>
		/// These fields are reassigned through MH whenever their element appears, so each holds
		/// only the parser from the most recent match.
		/// </summary>
		private MI parentFolderIdParser;
		private ZQ folderParser;
		private CQ contactsFolderParser;
		private RQ calendarFolderParser;
		private NQ searchFolderParser;
		private TQ tasksFolderParser;

		public ZNR(string name) : base(name) {
			baseParser = MDR.MH(null);
		}

		public static ZNR MH(string name) {
			ZNR alert = AA.N<ZNR>(name);

			if (alert == null) {
				alert = new ZNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, RUJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "ParentFolderId":
							parentFolderIdParser = MI.MH("ParentFolderId");
							target.UY = parentFolderIdParser.FH(reader.ReadSubtree());
							ZH(reader, "ParentFolderId");
							break;
						case "Folders":
							XmlReader subtree = reader.ReadSubtree();
							var list = new System.Collections.Generic.List<GDJ>();

							// Folder kinds are mixed in one list in document order, so two Folder
							// children followed by one SearchFolder give three entries in that
							// order.
							while (TH(subtree)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case "Folder":
											folderParser = ZQ.MH("Folder");
											list.Add(folderParser.FH(subtree.ReadSubtree()));
											ZH(reader, "Folder");
											break;
										case "ContactsFolder":
											contactsFolderParser = CQ.MH("ContactsFolder");
											list.Add(contactsFolderParser.FH(subtree.ReadSubtree()));
											ZH(reader, "ContactsFolder");
											break;
										case "CalendarFolder":
											calendarFolderParser = RQ.MH("CalendarFolder");
											list.Add(calendarFolderParser.FH(subtree.ReadSubtree()));
											ZH(reader, "CalendarFolder");
											break;
										case "SearchFolder":
											searchFolderParser = NQ.MH("SearchFolder");
											list.Add(searchFolderParser.FH(subtree.ReadSubtree()));
											ZH(reader, "SearchFolder");
											break;
										case "TasksFolder":
											tasksFolderParser = TQ.MH("TasksFolder");
											list.Add(tasksFolderParser.FH(subtree.ReadSubtree()));
											ZH(reader, "TasksFolder");
											break;
									}
								}
								YH(subtree);
							}
							// ST gets an empty array when Folders has no known child, and a later
							// Folders element replaces it.
							target.ST = list.ToArray();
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
