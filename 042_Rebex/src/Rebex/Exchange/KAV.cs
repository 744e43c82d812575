/*
 * Parses an SJW. ParentFolderId is read by a BLV reader into IL. RelativeFolderPath is turned into
 * an MNT array with one entry per CalendarFolder, Folder, TasksFolder, ContactsFolder or
 * SearchFolder child, each handled by its own reader type. Any other element or attribute is
 * handed to an MNV reader built in the constructor. LAV handles the same five folder cases but
 * stores its array in DC instead of EC.
 */
using System.Collections.Generic;

namespace Rebex.Exchange
{
	internal class KAV : RO<SJW>
	{
		/// <summary>
		/// Built once per instance from MNV.SB(null) and used for every node this class does not
		/// name.
		/// </summary>
		private MNV baseReader;
		private BLV targetFolderReader;
		private VQV calendarFolderReader;
		private GQV folderReader;
		private CQV tasksFolderReader;
		private YQV contactsFolderReader;
		private QQV searchFolderReader;

		public KAV(string elementName)
			: base(elementName)
		{
			this.baseReader = MNV.SB(null);
		}

		public static KAV SB(string elementName)
		{
			KAV instance = FO.B<KAV>(elementName);
			if (instance == null)
			{
				instance = new KAV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, SJW target)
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
						case "RelativeFolderPath":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								// Entries keep document order, so a path of Folder then
								// CalendarFolder gives a two-element array in that order.
								// Unmatched child names are skipped, and an empty
								// RelativeFolderPath yields a zero-length array.
								List<MNT> folders = new List<MNT>();
								while (this.HB(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "CalendarFolder":
												this.calendarFolderReader = VQV.SB("CalendarFolder");
												folders.Add((MNT)this.calendarFolderReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "CalendarFolder");
												break;
											case "Folder":
												this.folderReader = GQV.SB("Folder");
												folders.Add((MNT)this.folderReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "Folder");
												break;
											case "TasksFolder":
												this.tasksFolderReader = CQV.SB("TasksFolder");
												folders.Add((MNT)this.tasksFolderReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "TasksFolder");
												break;
											case "ContactsFolder":
												this.contactsFolderReader = YQV.SB("ContactsFolder");
												folders.Add((MNT)this.contactsFolderReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "ContactsFolder");
												break;
											case "SearchFolder":
												this.searchFolderReader = QQV.SB("SearchFolder");
												folders.Add((MNT)this.searchFolderReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "SearchFolder");
												break;
										}
									}
									this.GB(subtree);
								}
								// Assigned after the subtree loop ends, so a later
								// RelativeFolderPath replaces EC rather than extending it.
								target.EC = folders.ToArray();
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
