/*
 * Reads an XML element into an onogc. The RecurringMasterItemId, RecurringMasterItemIdRanges,
 * ItemId and OccurrenceItemId children of ItemIds are collected into gemrf. SavedItemFolderId is
 * read by a bcmml serializer into zhyyp, and SaveItemToFolder is read as a boolean into kbyfs.
 * Every other element or attribute goes to a qlqmm serializer. Each nested serializer comes from
 * its factory under the element's name whenever that element is met.
 */
using System.Collections.Generic;
using System.Xml;
using olruh;

namespace olruh {
	internal class ixkny : zbjej<onogc> {
		/// <summary>
		/// Returns the instance registered in ydzdb under key, creating and registering a new one
		/// when hoeuw returns null.
		/// </summary>
		public static ixkny rajsq (string key) {
			ixkny bi = ydzdb.hoeuw<ixkny> (key);
			if (bi == null) {
				bi = new ixkny (key);
				ydzdb.rfvip (bi);
			}
			return bi;
		}

		private qlqmm baseSerializer;
		private trwuv recurringMasterItemIdSerializer;
		private oovgk recurringMasterItemIdRangesSerializer;
		private hcwhs itemIdSerializer;
		private kxubl occurrenceItemIdSerializer;
		private bcmml savedItemFolderIdSerializer;

		public ixkny (string key)
			:base(key) {
		    baseSerializer = qlqmm.eixhl (null);
		}

		/// <summary>
		/// After an optional egilg when dhxbx is true, it loops over nodes, dispatching elements
		/// and attributes by local name, until clyfc returns false.
		/// </summary>
		public override void wkzpt (XmlReader reader , onogc result) {
			if (dhxbx (reader))
				egilg (reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "ItemIds":
						XmlReader readerIas = reader.ReadSubtree ();
						// The list starts empty, so ItemIds with no recognized child gives a
						// zero-length gemrf.
						List<zbnof> collectionIas = new List<zbnof> ();
						while (ffiou (readerIas)) {
							if (reader.NodeType == XmlNodeType.Element) {
								switch (readerIas.LocalName) {
								case "RecurringMasterItemId":
									recurringMasterItemIdSerializer = trwuv.miknf ("RecurringMasterItemId");
									collectionIas.Add (recurringMasterItemIdSerializer.yfujs (readerIas.ReadSubtree ()));
									thsfv (reader , "RecurringMasterItemId");
									break;
								case "RecurringMasterItemIdRanges":
									recurringMasterItemIdRangesSerializer = oovgk.utbvj ("RecurringMasterItemIdRanges");
									collectionIas.Add (recurringMasterItemIdRangesSerializer.yfujs (readerIas.ReadSubtree ()));
									thsfv (reader , "RecurringMasterItemIdRanges");
									break;
								case "ItemId":
									itemIdSerializer = hcwhs.exnik ("ItemId");
									collectionIas.Add (itemIdSerializer.yfujs (readerIas.ReadSubtree ()));
									thsfv (reader , "ItemId");
									break;
								case "OccurrenceItemId":
									occurrenceItemIdSerializer = kxubl.wpepb ("OccurrenceItemId");
									collectionIas.Add (occurrenceItemIdSerializer.yfujs (readerIas.ReadSubtree ()));
									thsfv (reader , "OccurrenceItemId");
									break;
								}
							}
							// Called for each child, matched or not; unmatched names contribute
							// nothing.
							egilg (readerIas);
						}
						result.gemrf = collectionIas.ToArray ();
						break;
					case "SavedItemFolderId":
						savedItemFolderIdSerializer = bcmml.oqrcv ("SavedItemFolderId");
						// A repeated SavedItemFolderId overwrites zhyyp with the later value.
						result.zhyyp = savedItemFolderIdSerializer.yfujs (reader.ReadSubtree ());
						thsfv (reader , "SavedItemFolderId");
						break;
					case "SaveItemToFolder":
						// No companion flag is set here. ReadContentAsBoolean takes only the XML
						// Schema boolean forms and throws on any other text.
						result.kbyfs = reader.ReadContentAsBoolean ();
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
