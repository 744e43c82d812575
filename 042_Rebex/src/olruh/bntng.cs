/*
 * Reads an XML element into a qflka. An ItemShape child goes through a vwrno serializer into
 * ekzsi. The OccurrenceItemId, RecurringMasterItemId, RecurringMasterItemIdRanges and ItemId
 * children of ItemIds are gathered in document order into the array enkbr. Every other element or
 * attribute goes to a qlqmm serializer, together with the same result. Each child serializer is
 * fetched by element name from its static factory every time that element is met.
 */
using System.Collections.Generic;
using System.Xml;
using olruh;

namespace olruh {
	internal class bntng : zbjej<qflka> {
		/// <summary>
		/// Returns the instance that ydzdb.hoeuw finds for key. When that lookup gives null, it
		/// builds a new one and registers it with ydzdb.rfvip before returning it.
		/// </summary>
		public static bntng exfrd (string key) {
			bntng bi = ydzdb.hoeuw<bntng> (key);
			if (bi == null) {
				bi = new bntng (key);
				ydzdb.rfvip (bi);
			}
			return bi;
		}

		private qlqmm baseSerializer;
		private vwrno itemShapeSerializer;
		private kxubl occurrenceItemIdSerializer;
		private trwuv recurringMasterItemIdSerializer;
		private oovgk recurringMasterItemIdRangesSerializer;
		private hcwhs itemIdSerializer;

		public bntng (string key)
			:base(key) {
		    // Fetched with a null key and kept for the life of this object; names without a case
		    // below fall through to it.
		    baseSerializer = qlqmm.eixhl (null);
		}

		/// <summary>
		/// If dhxbx is true, egilg runs once before the loop. Each pass handles the current element
		/// or attribute by name, calls egilg again when kbqdb is set, and repeats while clyfc
		/// returns true.
		/// </summary>
		public override void wkzpt (XmlReader reader , qflka result) {
			if (dhxbx(reader))
				egilg (reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "ItemShape":
						// The field is overwritten on each ItemShape element, so when the element
						// repeats, ekzsi holds the last one's result.
						itemShapeSerializer = vwrno.prnnx ("ItemShape");
						result.ekzsi = itemShapeSerializer.yfujs (reader.ReadSubtree ());
						thsfv (reader , "ItemShape");
						break;
					case "ItemIds":
						XmlReader readerJlq = reader.ReadSubtree ();
						// The list starts empty, so an ItemIds element with no recognized children
						// still yields a zero-length array, not null.
						List<zbnof> collectionJlq = new List<zbnof> ();
						while (ffiou (readerJlq)) {
							if (reader.NodeType == XmlNodeType.Element) {
								switch (readerJlq.LocalName) {
								case "OccurrenceItemId":
									occurrenceItemIdSerializer = kxubl.wpepb ("OccurrenceItemId");
									collectionJlq.Add (occurrenceItemIdSerializer.yfujs (readerJlq.ReadSubtree ()));
									thsfv (reader , "OccurrenceItemId");
									break;
								case "RecurringMasterItemId":
									recurringMasterItemIdSerializer = trwuv.miknf ("RecurringMasterItemId");
									collectionJlq.Add (recurringMasterItemIdSerializer.yfujs (readerJlq.ReadSubtree ()));
									thsfv (reader , "RecurringMasterItemId");
									break;
								case "RecurringMasterItemIdRanges":
									recurringMasterItemIdRangesSerializer = oovgk.utbvj ("RecurringMasterItemIdRanges");
									collectionJlq.Add (recurringMasterItemIdRangesSerializer.yfujs (readerJlq.ReadSubtree ()));
									thsfv (reader , "RecurringMasterItemIdRanges");
									break;
								case "ItemId":
									itemIdSerializer = hcwhs.exnik ("ItemId");
									collectionJlq.Add (itemIdSerializer.yfujs (readerJlq.ReadSubtree ()));
									thsfv (reader , "ItemId");
									break;
								}
							}
							// Called after every child, matched or not; a child whose name has no
							// case adds nothing to the list.
							egilg (readerJlq);
						}
						// A later ItemIds element replaces this array instead of adding to it.
						result.enkbr = collectionJlq.ToArray ();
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
