/*
 * Reads an XML element into an ltnnd. ToFolderId is read by a bcmml serializer into psxmo. The
 * OccurrenceItemId, RecurringMasterItemId, ItemId and RecurringMasterItemIdRanges children of
 * ItemIds form the array dpysr. ReturnNewItemIds sets ekwte with its flag okeex, and the rest goes
 * to a qlqmm serializer. ghglo and gzhsh send all their nodes to this class's wkzpt, so the names
 * handled here are also what those readers accept.
 */
using System.Collections.Generic;
using System.Xml;
using olruh;

namespace olruh {
	internal class mcfne : zbjej<ltnnd> {
		/// <summary>
		/// ghglo and gzhsh call this with a null key. It returns the instance hoeuw finds, or
		/// registers a new one when that is null.
		/// </summary>
		public static mcfne oebwf (string key) {
			mcfne bi = ydzdb.hoeuw<mcfne> (key);
			if (bi == null) {
				bi = new mcfne (key);
				ydzdb.rfvip (bi);
			}
			return bi;
		}

		private qlqmm baseSerializer;
		private bcmml toFolderIdSerializer;
		private kxubl occurrenceItemIdSerializer;
		private trwuv recurringMasterItemIdSerializer;
		private hcwhs itemIdSerializer;
		private oovgk recurringMasterItemIdRangesSerializer;

		public mcfne (string key)
			:base(key) {
		    baseSerializer = qlqmm.eixhl (null);
		}

		/// <summary>
		/// Calls egilg once if dhxbx is true, then dispatches on each element or attribute name,
		/// calling egilg when kbqdb is set, until clyfc returns false.
		/// </summary>
		public override void wkzpt (XmlReader reader , ltnnd result) {
			if (dhxbx(reader))
				egilg (reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "ToFolderId":
						toFolderIdSerializer = bcmml.oqrcv ("ToFolderId");
						// A later ToFolderId overwrites psxmo.
						result.psxmo = toFolderIdSerializer.yfujs (reader.ReadSubtree ());
						thsfv (reader , "ToFolderId");
						break;
					case "ItemIds":
						XmlReader readerKdz = reader.ReadSubtree ();
						// Starts empty, so an ItemIds element with no recognized children gives an
						// empty dpysr; a repeated ItemIds replaces it.
						List<zbnof> collectionKdz = new List<zbnof> ();
						while (ffiou (readerKdz)) {
							if (reader.NodeType == XmlNodeType.Element) {
								switch (readerKdz.LocalName) {
								case "OccurrenceItemId":
									occurrenceItemIdSerializer = kxubl.wpepb ("OccurrenceItemId");
									collectionKdz.Add (occurrenceItemIdSerializer.yfujs (readerKdz.ReadSubtree ()));
									thsfv (reader , "OccurrenceItemId");
									break;
								case "RecurringMasterItemId":
									recurringMasterItemIdSerializer = trwuv.miknf ("RecurringMasterItemId");
									collectionKdz.Add (recurringMasterItemIdSerializer.yfujs (readerKdz.ReadSubtree ()));
									thsfv (reader , "RecurringMasterItemId");
									break;
								case "ItemId":
									itemIdSerializer = hcwhs.exnik ("ItemId");
									collectionKdz.Add (itemIdSerializer.yfujs (readerKdz.ReadSubtree ()));
									thsfv (reader , "ItemId");
									break;
								case "RecurringMasterItemIdRanges":
									recurringMasterItemIdRangesSerializer = oovgk.utbvj ("RecurringMasterItemIdRanges");
									collectionKdz.Add (recurringMasterItemIdRangesSerializer.yfujs (readerKdz.ReadSubtree ()));
									thsfv (reader , "RecurringMasterItemIdRanges");
									break;
								}
							}
							// Called for every child, so unlisted names are passed without adding
							// an entry.
							egilg (readerKdz);
						}
						result.dpysr = collectionKdz.ToArray ();
						break;
					case "ReturnNewItemIds":
						// An empty element has no text, so ekwte and okeex keep their values.
						if (reader.IsEmptyElement)
							break;
						reader.Read ();
						// Trimming first lets " 1 " match the "1" check. "0" short-circuits to
						// false without calling Convert.ToBoolean, while "no" reaches that call
						// and throws before okeex is set.
						string valueKlq = reader.Value.Trim ();
						// Accepts "1" or "0" as well as "True" or "False", ignoring case and
						// surrounding space, and throws on anything else.
						result.ekwte = valueKlq == "1" || (valueKlq != "0" && System.Convert.ToBoolean (valueKlq));
						result.okeex = true;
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
