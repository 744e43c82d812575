/*
 * Fills an svpow from a folder-info response element. Folders is read through a subtree reader,
 * and each Folder, SearchFolder, TasksFolder, ContactsFolder or CalendarFolder child is parsed by
 * its own reader and collected into one ukggp array. Every other element or attribute goes to a
 * shared edwcc reader with the same target, which supplies the common response fields.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class FolderInfoResponseMessageReader : loqhh<svpow>
	{
		public static FolderInfoResponseMessageReader GetInstance(string path) { FolderInfoResponseMessageReader obj = nddso.peips<FolderInfoResponseMessageReader>(path); if (obj == null) { obj = new FolderInfoResponseMessageReader(path); nddso.qovip(obj); }return obj; }

		public FolderInfoResponseMessageReader(string path) : base(path)
		{
			// Built once with a null path and reused for every name not handled in the switch
			// below.
			responseMessageReader = edwcc.xcolc(null);
		}

		public override void uyzam(System.Xml.XmlReader reader, svpow target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Folders":
							// The subtree reader stops at the end of Folders, so the child loop
							// stays inside that element.
							System.Xml.XmlReader foldersReader = reader.ReadSubtree();
							var folders = new System.Collections.Generic.List<ukggp>();
							while (stmtu(foldersReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									// Each case fetches a reader for its element name and appends
									// the parsed folder. Child names outside these five are
									// skipped by the uzcoh call after the switch.
									switch (foldersReader.LocalName)
									{
										case "Folder":
											folderReader = ktcnu.wyoea("Folder");
											folders.Add(folderReader.vccpr(foldersReader.ReadSubtree()));
											uugem(reader, "Folder");
											break;
										case "SearchFolder":
											searchFolderReader = lnsnt.ohrrs("SearchFolder");
											folders.Add(searchFolderReader.vccpr(foldersReader.ReadSubtree()));
											uugem(reader, "SearchFolder");
											break;
										case "TasksFolder":
											tasksFolderReader = jzgji.lbowl("TasksFolder");
											folders.Add(tasksFolderReader.vccpr(foldersReader.ReadSubtree()));
											uugem(reader, "TasksFolder");
											break;
										case "ContactsFolder":
											contactsFolderReader = tchqv.pmkff("ContactsFolder");
											folders.Add(contactsFolderReader.vccpr(foldersReader.ReadSubtree()));
											uugem(reader, "ContactsFolder");
											break;
										case "CalendarFolder":
											calendarFolderReader = tqoys.ulfcs("CalendarFolder");
											folders.Add(calendarFolderReader.vccpr(foldersReader.ReadSubtree()));
											uugem(reader, "CalendarFolder");
											break;
									}
								}
								// Advances the subtree reader after every child so the loop moves
								// to the next sibling.
								uzcoh(foldersReader);
							}
							// The array keeps document order; a Folders element with no children
							// gives a zero-length array.
							target.iyrgw = folders.ToArray();
							break;
						default:
							// Delegation covers attributes as well as elements, since both node
							// types reach this switch.
							responseMessageReader.uyzam(reader, target);
							break;
					}
				}
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}

		private edwcc responseMessageReader;

		private ktcnu folderReader;

		private lnsnt searchFolderReader;

		private jzgji tasksFolderReader;

		private tchqv contactsFolderReader;

		private tqoys calendarFolderReader;
	}

}
