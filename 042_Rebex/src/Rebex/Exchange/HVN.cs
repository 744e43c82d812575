/*
 * Reads a folder-list response into an XEX. The Folders child is read through a subtree reader:
 * each Folder, SearchFolder, TasksFolder, CalendarFolder or ContactsFolder child is parsed by the
 * mapper fetched for that tag name, and the results are collected in document order into a ZBX
 * array. The paging values are read with ReadContentAsInt or ReadContentAsBoolean, each paired
 * with a boolean set to true when it is read, which tells a received 0 or false apart from a
 * missing element.
 */
using System;
using System.Xml;
using System.Collections;

namespace Rebex.Exchange
{
	internal class HVN : EM<XEX>
	{
		private UJN tasksFolderMap;
		private OJN calendarFolderMap;
		private KJN contactsFolderMap;
		private HJN folderMap;
		private BJN searchFolderMap;
		
		public HVN(string tagName) : base(tagName)
		{
		}
		
		public static HVN HC(string tagName)
		{
			HVN tmp = BM.A<HVN>(tagName);
			if (tmp == null)
			{
				tmp = new HVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, XEX value)
		{
			if (WC(reader))
				JC(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string tagName = reader.LocalName;
					switch (tagName)
					{
						case "Folders":
							// ReadSubtree gives a reader limited to the Folders element and its
							// descendants; each child mapper then gets its own nested subtree.
							XmlReader folders = reader.ReadSubtree();
							ArrayList items = new ArrayList();
							while (AC(folders))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (folders.LocalName)
									{
										case "Folder":
											folderMap = HJN.HC("Folder");
											items.Add(folderMap.XC(folders.ReadSubtree()));
											LC(reader, "Folder");
											break;
										case "SearchFolder":
											searchFolderMap = BJN.HC("SearchFolder");
											items.Add(searchFolderMap.XC(folders.ReadSubtree()));
											LC(reader, "SearchFolder");
											break;
										case "TasksFolder":
											tasksFolderMap = UJN.HC("TasksFolder");
											items.Add(tasksFolderMap.XC(folders.ReadSubtree()));
											LC(reader, "TasksFolder");
											break;
										case "CalendarFolder":
											calendarFolderMap = OJN.HC("CalendarFolder");
											items.Add(calendarFolderMap.XC(folders.ReadSubtree()));
											LC(reader, "CalendarFolder");
											break;
										case "ContactsFolder":
											contactsFolderMap = KJN.HC("ContactsFolder");
											items.Add(contactsFolderMap.XC(folders.ReadSubtree()));
											LC(reader, "ContactsFolder");
											break;
									}
								}
								JC(folders);
							}
							// Unrecognised children add nothing, and an empty Folders gives a
							// zero-length array, not null; an item that is not a ZBX makes ToArray
							// throw InvalidCastException.
							value.D = (ZBX[]) items.ToArray(typeof (ZBX));
							break;
						case "IndexedPagingOffset":
							value.N = reader.ReadContentAsInt();
							value.T = true;
							break;
						case "NumeratorOffset":
							value.O = reader.ReadContentAsInt();
							value.J = true;
							break;
						case "AbsoluteDenominator":
							value.L = reader.ReadContentAsInt();
							value.A = true;
							break;
						case "IncludesLastItemInRange":
							value.V = reader.ReadContentAsBoolean();
							value.R = true;
							break;
						case "TotalItemsInView":
							value.U = reader.ReadContentAsInt();
							value.B = true;
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
