/*
 * Reads an XML element into a wuvor. ArchiveSourceFolderId is read by a bcmml serializer into
 * rlyqq, and the ItemId, OccurrenceItemId, RecurringMasterItemId and RecurringMasterItemIdRanges
 * children of ItemIds are gathered in document order into dcsms. All other elements and attributes
 * are passed to a qlqmm serializer, together with the same result.
 */
using System.Collections.Generic;
using System.Xml;
using olruh;

namespace olruh {
	internal class vgrpt : zbjej<wuvor> {
		/// <summary>
		/// Returns the instance registered under key, creating and registering it through ydzdb
		/// when hoeuw returns null.
		/// </summary>
		public static vgrpt qqbyw (string key) {
			vgrpt bi = ydzdb.hoeuw<vgrpt> (key);
			if (bi == null) {
				bi = new vgrpt (key);
				ydzdb.rfvip (bi);
			}
			return bi;
		}

		private qlqmm baseSerializer;
		private bcmml archiveSourceFolderIdSerializer;
		private hcwhs itemIdSerializer;
		private kxubl occurrenceItemIdSerializer;
		private trwuv recurringMasterItemIdSerializer;
		private oovgk recurringMasterItemIdRangesSerializer;

		public vgrpt (string key)
			:base(key) {
		    // Fetched once with a null key; it receives every node name this class has no case
		    // for.
		    baseSerializer = qlqmm.eixhl (null);
		}

		/// <summary>
		/// Calls egilg first when dhxbx is true, then loops over nodes, dispatching by local name,
		/// until clyfc returns false.
		/// </summary>
		public override void wkzpt (XmlReader reader , wuvor result) {
			if (dhxbx(reader))
				egilg (reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "ArchiveSourceFolderId":
						archiveSourceFolderIdSerializer = bcmml.oqrcv ("ArchiveSourceFolderId");
						// Overwritten if ArchiveSourceFolderId appears more than once.
						result.rlyqq = archiveSourceFolderIdSerializer.yfujs (reader.ReadSubtree ());
						thsfv (reader , "ArchiveSourceFolderId");
						break;
					case "ItemIds":
						XmlReader readerHbb = reader.ReadSubtree ();
						// An ItemIds element with no recognized children leaves dcsms as a
						// zero-length array.
						List<zbnof> collectionHbb = new List<zbnof> ();
						while (ffiou (readerHbb)) {
							if (reader.NodeType == XmlNodeType.Element) {
								switch (readerHbb.LocalName) {
								case "ItemId":
									itemIdSerializer = hcwhs.exnik ("ItemId");
									collectionHbb.Add (itemIdSerializer.yfujs (readerHbb.ReadSubtree ()));
									thsfv (reader , "ItemId");
									break;
								case "OccurrenceItemId":
									occurrenceItemIdSerializer = kxubl.wpepb ("OccurrenceItemId");
									collectionHbb.Add (occurrenceItemIdSerializer.yfujs (readerHbb.ReadSubtree ()));
									thsfv (reader , "OccurrenceItemId");
									break;
								case "RecurringMasterItemId":
									recurringMasterItemIdSerializer = trwuv.miknf ("RecurringMasterItemId");
									collectionHbb.Add (recurringMasterItemIdSerializer.yfujs (readerHbb.ReadSubtree ()));
									thsfv (reader , "RecurringMasterItemId");
									break;
								case "RecurringMasterItemIdRanges":
									recurringMasterItemIdRangesSerializer = oovgk.utbvj ("RecurringMasterItemIdRanges");
									collectionHbb.Add (recurringMasterItemIdRangesSerializer.yfujs (readerHbb.ReadSubtree ()));
									thsfv (reader , "RecurringMasterItemIdRanges");
									break;
								}
							}
							// Runs after every child; children with other names are passed over
							// without an entry.
							egilg (readerHbb);
						}
						// A repeated ItemIds replaces dcsms.
						result.dcsms = collectionHbb.ToArray ();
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
