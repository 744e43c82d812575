/*
 * Reads an AJW from XML. ParentFolderId goes through a BLV reader into IL. The Folders element
 * becomes an MNT array in DC built from Folder, ContactsFolder, CalendarFolder, SearchFolder and
 * TasksFolder children, each parsed by its own reader type. Other elements and attributes are
 * passed to an MNV reader. Instances are reused through SB, which checks FO.B under the element
 * name before constructing and registering one.
 */
using System.Collections.Generic;

namespace Rebex.Exchange
{
	internal class LAV : RO<AJW>
	{
		private MNV baseReader;
		private BLV targetFolderReader;
		private GQV folderReader;
		private YQV contactsFolderReader;
		private VQV calendarFolderReader;
		private QQV searchFolderReader;
		/// <summary>
		/// The folder reader fields are reassigned from SB each time their element appears, so each
		/// holds the reader used for the latest such child.
		/// </summary>
		private CQV tasksFolderReader;

		public LAV(string elementName)
			: base(elementName)
		{
			this.baseReader = MNV.SB(null);
		}

		public static LAV SB(string elementName)
		{
			LAV instance = FO.B<LAV>(elementName);
			if (instance == null)
			{
				instance = new LAV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, AJW target)
		{
			if (this.LB(reader))
			{
				this.GB(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ParentFolderId":
							{
								this.targetFolderReader = BLV.SB("ParentFolderId");
								target.IL = this.targetFolderReader.JB(reader.ReadSubtree());
								this.QB(reader, "ParentFolderId");
								break;
							}
						case "Folders":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								List<MNT> folders = new List<MNT>();
								while (this.HB(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "Folder":
												this.folderReader = GQV.SB("Folder");
												// Each result is cast to MNT; a reader that returns
												// another type makes the cast throw
												// InvalidCastException.
												folders.Add((MNT)this.folderReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "Folder");
												break;
											case "ContactsFolder":
												this.contactsFolderReader = YQV.SB("ContactsFolder");
												folders.Add((MNT)this.contactsFolderReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "ContactsFolder");
												break;
											case "CalendarFolder":
												this.calendarFolderReader = VQV.SB("CalendarFolder");
												folders.Add((MNT)this.calendarFolderReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "CalendarFolder");
												break;
											case "SearchFolder":
												this.searchFolderReader = QQV.SB("SearchFolder");
												folders.Add((MNT)this.searchFolderReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "SearchFolder");
												break;
											case "TasksFolder":
												this.tasksFolderReader = CQV.SB("TasksFolder");
												folders.Add((MNT)this.tasksFolderReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "TasksFolder");
												break;
										}
									}
									this.GB(subtree);
								}
								// DC receives a new array each time Folders is read; with no
								// matching children it is empty rather than null.
								target.DC = folders.ToArray();
								break;
							}
						default:
							this.baseReader.JB(reader, target);
							break;
					}
				}
				if (this.YB)
				{
					this.GB(reader);
				}
			}
			while (this.FB(reader));
		}
	}
}
