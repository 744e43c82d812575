/*
 * Fills a GGJ object from XML. ParentFolderId is read by the MI parser into UY, and
 * RelativeFolderPath is read child by child, each of the five folder kinds going to its own
 * parser, with the results gathered as a GDJ array in RT. Any other element or attribute goes to
 * the MDR parser with the same target.
 */
namespace Rebex.Exchange {
	using System;
	using System.Xml;

	using Rebex.Microsoft.Exchange;

	internal class RNR : PA<GGJ> {
		private MDR baseParser;

		/// <summary>
		/// One field per nested parser; each is reassigned through MH whenever its element is met,
		/// so it holds the instance used last.
		/// </summary>
		private MI parentFolderIdParser;
		private RQ calendarFolderParser;
		private ZQ folderParser;
		private TQ tasksFolderParser;
		private CQ contactsFolderParser;
		private NQ searchFolderParser;

		public RNR(string name) : base(name) {
			baseParser = MDR.MH(null);
		}

		public static RNR MH(string name) {
			RNR alert = AA.N<RNR>(name);

			if (alert == null) {
				alert = new RNR(name);
				AA.A(alert);
			}

			return alert;
		}

		public override void FH(XmlReader reader, GGJ target) {
			if (CH(reader)) YH(reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "ParentFolderId":
							parentFolderIdParser = MI.MH("ParentFolderId");
							target.UY = parentFolderIdParser.FH(reader.ReadSubtree());
							ZH(reader, "ParentFolderId");
							break;
						case "RelativeFolderPath":
							XmlReader subtree = reader.ReadSubtree();
							var list = new System.Collections.Generic.List<GDJ>();

							// The five folder kinds share one list, so RT keeps their mixed
							// document order: for example, Folder then CalendarFolder gives two
							// entries in that order.
							while (TH(subtree)) {
								if (reader.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case "CalendarFolder":
											calendarFolderParser = RQ.MH("CalendarFolder");
											list.Add(calendarFolderParser.FH(subtree.ReadSubtree()));
											ZH(reader, "CalendarFolder");
											break;
										case "Folder":
											folderParser = ZQ.MH("Folder");
											list.Add(folderParser.FH(subtree.ReadSubtree()));
											ZH(reader, "Folder");
											break;
										case "TasksFolder":
											tasksFolderParser = TQ.MH("TasksFolder");
											list.Add(tasksFolderParser.FH(subtree.ReadSubtree()));
											ZH(reader, "TasksFolder");
											break;
										case "ContactsFolder":
											contactsFolderParser = CQ.MH("ContactsFolder");
											list.Add(contactsFolderParser.FH(subtree.ReadSubtree()));
											ZH(reader, "ContactsFolder");
											break;
										case "SearchFolder":
											searchFolderParser = NQ.MH("SearchFolder");
											list.Add(searchFolderParser.FH(subtree.ReadSubtree()));
											ZH(reader, "SearchFolder");
											break;
									}
								}
								YH(subtree);
							}
							// Unknown child names add nothing, and a RelativeFolderPath with no
							// known child leaves RT as an empty array.
							target.RT = list.ToArray();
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
