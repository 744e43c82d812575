/*
 * Reads a folder response into an OEX. The Folders child is read through a subtree reader, and
 * each Folder, SearchFolder, TasksFolder, ContactsFolder or CalendarFolder child is parsed by the
 * mapper fetched for that tag name and added, in document order, to a ZBX array stored in TW.
 * Every other element or attribute goes, with the same OEX, to the IM obtained for a null tag name
 * in the constructor.
 */
using System;
using System.Xml;
using System.Collections;

namespace Rebex.Exchange
{
	internal class UVN : EM<OEX>
	{
		private IM responseMessageMap;
		private HJN folderMap;
		private BJN searchFolderMap;
		private UJN tasksFolderMap;
		private KJN contactsFolderMap;
		private OJN calendarFolderMap;
		
		public UVN(string tagName) : base(tagName)
		{
			responseMessageMap = IM.HC(null);
		}
		
		public static UVN HC(string tagName)
		{
			UVN tmp = BM.A<UVN>(tagName);
			if (tmp == null)
			{
				tmp = new UVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, OEX value)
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
							// The Folders case breaks without reaching the IM mapper, so that
							// mapper sees none of the folder children.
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
										case "ContactsFolder":
											contactsFolderMap = KJN.HC("ContactsFolder");
											items.Add(contactsFolderMap.XC(folders.ReadSubtree()));
											LC(reader, "ContactsFolder");
											break;
										case "CalendarFolder":
											calendarFolderMap = OJN.HC("CalendarFolder");
											items.Add(calendarFolderMap.XC(folders.ReadSubtree()));
											LC(reader, "CalendarFolder");
											break;
									}
								}
								JC(folders);
							}
							// An empty Folders element still assigns a zero-length array; children
							// of any other name are not collected.
							value.TW = (ZBX[]) items.ToArray(typeof (ZBX));
							break;
						
						default:
							responseMessageMap.XC(reader, value);
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
