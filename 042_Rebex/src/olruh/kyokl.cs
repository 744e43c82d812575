/*
 * Reads an XML element into a uoyon. ParentFolderId goes through a bcmml serializer into pnbao,
 * and the children of RelativeFolderPath are collected in document order into rgebl. Five child
 * names are accepted in that path, CalendarFolder, Folder, TasksFolder, ContactsFolder and
 * SearchFolder, each read by its own serializer into one sxsmy list. Any other element or
 * attribute is passed to a qlqmm serializer.
 */
using System.Collections.Generic;
using System.Xml;
using olruh;

namespace olruh {
	internal class kyokl : zbjej<uoyon> {
		/// <summary>
		/// Returns the ydzdb-registered instance for key, creating and registering one only when
		/// hoeuw gives null.
		/// </summary>
		public static kyokl ylnwi (string key) {
			kyokl bi = ydzdb.hoeuw<kyokl> (key);
			if (bi == null) {
				bi = new kyokl (key);
				ydzdb.rfvip (bi);
			}
			return bi;
		}

		private qlqmm baseSerializer;
		private bcmml parentFolderIdSerializer;
		private orkwo calendarFolderSerializer;
		private wwrcj folderSerializer;
		private yflhk tasksFolderSerializer;
		private hwoaa contactsFolderSerializer;
		private uebjo searchFolderSerializer;

		public kyokl (string key)
			:base(key) {
		    baseSerializer = qlqmm.eixhl (null);
		}

		/// <summary>
		/// One optional egilg when dhxbx is true, then a name dispatch per element or attribute,
		/// repeated while clyfc returns true.
		/// </summary>
		public override void wkzpt (XmlReader reader , uoyon result) {
			if (dhxbx(reader))
				egilg (reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "ParentFolderId":
						parentFolderIdSerializer = bcmml.oqrcv ("ParentFolderId");
						// Overwritten each time ParentFolderId appears.
						result.pnbao = parentFolderIdSerializer.yfujs (reader.ReadSubtree ());
						thsfv (reader , "ParentFolderId");
						break;
					case "RelativeFolderPath":
						XmlReader readerHfw = reader.ReadSubtree ();
						// Entries keep document order: for a path of Folder then CalendarFolder,
						// rgebl[0] comes from wwrcj and rgebl[1] from orkwo.
						List<sxsmy> collectionHfw = new List<sxsmy> ();
						while (ffiou (readerHfw)) {
							if (reader.NodeType == XmlNodeType.Element) {
								switch (readerHfw.LocalName) {
								case "CalendarFolder":
									calendarFolderSerializer = orkwo.utuzo ("CalendarFolder");
									collectionHfw.Add (calendarFolderSerializer.yfujs (readerHfw.ReadSubtree ()));
									thsfv (reader , "CalendarFolder");
									break;
								case "Folder":
									folderSerializer = wwrcj.gcdev ("Folder");
									collectionHfw.Add (folderSerializer.yfujs (readerHfw.ReadSubtree ()));
									thsfv (reader , "Folder");
									break;
								case "TasksFolder":
									tasksFolderSerializer = yflhk.wvehy ("TasksFolder");
									collectionHfw.Add (tasksFolderSerializer.yfujs (readerHfw.ReadSubtree ()));
									thsfv (reader , "TasksFolder");
									break;
								case "ContactsFolder":
									contactsFolderSerializer = hwoaa.nhvaa ("ContactsFolder");
									collectionHfw.Add (contactsFolderSerializer.yfujs (readerHfw.ReadSubtree ()));
									thsfv (reader , "ContactsFolder");
									break;
								case "SearchFolder":
									searchFolderSerializer = uebjo.mghzo ("SearchFolder");
									collectionHfw.Add (searchFolderSerializer.yfujs (readerHfw.ReadSubtree ()));
									thsfv (reader , "SearchFolder");
									break;
								}
							}
							// Runs after every child; names without a case add nothing.
							egilg (readerHfw);
						}
						// A repeated RelativeFolderPath replaces rgebl rather than extending it.
						result.rgebl = collectionHfw.ToArray ();
						break;
					default:
						baseSerializer.jbmic (reader , result);
						break;
					}
				}
				if (kbqdb)
					egilg (reader);
			} while (clyfc (reader));
		}
	}
}
