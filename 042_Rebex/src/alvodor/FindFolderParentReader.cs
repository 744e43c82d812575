/*
 * Parses a folder-search result element into a jzafu. The Folders element is walked child by child
 * through its own subtree reader. Each known folder kind is handed to a reader built for that
 * element name, and the results are collected in document order into one ukggp array. The paging
 * and count elements are read as typed content, and each is paired with a boolean set only when
 * that value was read. Elements with other names are passed over without being read.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class FindFolderParentReader : loqhh<jzafu>
	{
		public static FindFolderParentReader GetInstance(string path) { FindFolderParentReader obj = nddso.peips<FindFolderParentReader>(path); if (obj == null) { obj = new FindFolderParentReader(path); nddso.qovip(obj); }return obj; }

		public FindFolderParentReader(string path) : base(path)
		{
		}

		public override void uyzam(System.Xml.XmlReader reader, jzafu target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Folders":
							// The subtree reader ends at the close of Folders, so the loop below
							// cannot run into the elements that follow it.
							System.Xml.XmlReader foldersReader = reader.ReadSubtree();
							var folders = new System.Collections.Generic.List<ukggp>();
							while (stmtu(foldersReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									// Each folder kind gets its reader from its own static
									// factory, keyed by the element name. For example, Folder
									// followed by SearchFolder yields a two-entry array in that
									// order.
									switch (foldersReader.LocalName)
									{
										case "TasksFolder":
											tasksFolderReader = jzgji.lbowl("TasksFolder");
											folders.Add(tasksFolderReader.vccpr(foldersReader.ReadSubtree()));
											uugem(reader, "TasksFolder");
											break;
										case "CalendarFolder":
											calendarFolderReader = tqoys.ulfcs("CalendarFolder");
											folders.Add(calendarFolderReader.vccpr(foldersReader.ReadSubtree()));
											uugem(reader, "CalendarFolder");
											break;
										case "ContactsFolder":
											contactsFolderReader = tchqv.pmkff("ContactsFolder");
											folders.Add(contactsFolderReader.vccpr(foldersReader.ReadSubtree()));
											uugem(reader, "ContactsFolder");
											break;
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
									}
								}
								// Moves the subtree reader on after every child, whether or not
								// its name matched a case; children with unknown names are passed
								// over this way.
								uzcoh(foldersReader);
							}
							// An empty Folders element yields a zero-length array rather than
							// null.
							target.fmgre = folders.ToArray();
							break;
						case "IndexedPagingOffset":
							// Each paging value sets a companion flag, so a value of zero that was
							// read differs from a field never set. For example,
							// IndexedPagingOffset 0 gives pqahw 0 with mwzkq true.
							target.pqahw = reader.ReadContentAsInt();
							target.mwzkq = true;
							break;
						case "NumeratorOffset":
							target.ztgzt = reader.ReadContentAsInt();
							target.oxxbh = true;
							break;
						case "AbsoluteDenominator":
							target.dsznw = reader.ReadContentAsInt();
							target.yxygv = true;
							break;
						case "IncludesLastItemInRange":
							// ReadContentAsBoolean accepts the XML Schema forms true, false, 1 and
							// 0.
							target.vqeqt = reader.ReadContentAsBoolean();
							target.lydsp = true;
							break;
						case "TotalItemsInView":
							target.qdshx = reader.ReadContentAsInt();
							target.olicn = true;
							break;
					}
				}
				// ibdvv decides after each node whether uzcoh advances the outer reader before
				// ovvrv tests for the next node.
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}

		private jzgji tasksFolderReader;

		private tqoys calendarFolderReader;

		private tchqv contactsFolderReader;

		private ktcnu folderReader;

		private lnsnt searchFolderReader;
	}

}
