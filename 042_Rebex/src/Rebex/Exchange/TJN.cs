/*
 * Parses one folder change (MBX) by folder kind: TasksFolder goes to UJN, ContactsFolder to KJN,
 * SearchFolder to BJN, Folder to HJN and CalendarFolder to OJN. Each reads a subtree confined to
 * that element, and the result goes into the single slot D. NJN uses this reader for both Create
 * and Update entries.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class TJN : Rebex.Exchange.EM<Rebex.Exchange.MBX>
	{
		private Rebex.Exchange.UJN tasksFolderReader;
		private Rebex.Exchange.KJN contactsFolderReader;
		private Rebex.Exchange.BJN searchFolderReader;
		private Rebex.Exchange.HJN folderReader;
		private Rebex.Exchange.OJN calendarFolderReader;

		public TJN(string name) : base(name)
		{
		}

		public static Rebex.Exchange.TJN HC(string name)
		{
			Rebex.Exchange.TJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.TJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.TJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		/// <summary>
		/// D holds one folder. If two folder elements appear, the later result replaces the
		/// earlier; if none appears, D keeps its previous value.
		/// </summary>
		public override void XC(XmlReader reader, Rebex.Exchange.MBX target)
		{
			if (WC(reader))
			{
				JC(reader);
			}
			bool hasMore;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "TasksFolder":
							{
								tasksFolderReader = Rebex.Exchange.UJN.HC("TasksFolder");
								target.D = tasksFolderReader.XC(reader.ReadSubtree());
								LC(reader, "TasksFolder");
								break;
							}

						case "ContactsFolder":
							{
								contactsFolderReader = Rebex.Exchange.KJN.HC("ContactsFolder");
								target.D = contactsFolderReader.XC(reader.ReadSubtree());
								LC(reader, "ContactsFolder");
								break;
							}

						case "SearchFolder":
							{
								searchFolderReader = Rebex.Exchange.BJN.HC("SearchFolder");
								target.D = searchFolderReader.XC(reader.ReadSubtree());
								LC(reader, "SearchFolder");
								break;
							}

						case "Folder":
							{
								folderReader = Rebex.Exchange.HJN.HC("Folder");
								target.D = folderReader.XC(reader.ReadSubtree());
								LC(reader, "Folder");
								break;
							}

						case "CalendarFolder":
							{
								calendarFolderReader = Rebex.Exchange.OJN.HC("CalendarFolder");
								target.D = calendarFolderReader.XC(reader.ReadSubtree());
								LC(reader, "CalendarFolder");
								break;
							}

						default:
							{
								// Any other element or attribute name is ignored and the loop
								// moves on.
								break;
							}
					}
				}
				if (OC)
				{
					JC(reader);
				}
				hasMore = VC(reader);
			}
			while (hasMore);
		}
	}
}
