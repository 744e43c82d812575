/*
 * Reads an XML element into a yzouh. The OccurrenceItemId, ItemId, RecurringMasterItemId and
 * RecurringMasterItemIdRanges children of ItemIds form bjcyb. DeleteType, SendMeetingCancellations
 * and AffectedTaskOccurrences are converted from strings by ilayn, svywy and kmdfo.
 * SuppressReadReceipts is read as a boolean, and other nodes go to a qlqmm serializer.
 */
using System.Collections.Generic;
using System.Xml;
using olruh;

namespace olruh {
	internal class zrlbw : zbjej<yzouh> {
		/// <summary>
		/// Returns the instance hoeuw finds for key, creating and registering one through ydzdb
		/// when it finds none.
		/// </summary>
		public static zrlbw ygsne (string key) {
			zrlbw bi = ydzdb.hoeuw<zrlbw> (key);
			if (bi == null) {
				bi = new zrlbw (key);
				ydzdb.rfvip (bi);
			}
			return bi;
		}

		private qlqmm baseSerializer;
		private kxubl occurrenceItemIdSerializer;
		private hcwhs itemIdSerializer;
		private trwuv recurringMasterItemIdSerializer;
		private oovgk recurringMasterItemIdRangesSerializer;

		public zrlbw (string key)
			:base(key) {
		    baseSerializer = qlqmm.eixhl (null);
		}

		/// <summary>
		/// Calls egilg once if dhxbx is true, then loops over nodes, dispatching elements and
		/// attributes by local name and calling egilg when kbqdb is set, until clyfc returns false.
		/// </summary>
		public override void wkzpt (XmlReader reader , yzouh result) {
			if (dhxbx(reader))
				egilg (reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "ItemIds":
						XmlReader readerImk = reader.ReadSubtree ();
						// Starts empty, so ItemIds without recognized children gives a zero-length
						// bjcyb, and a repeated ItemIds replaces it.
						List<zbnof> collectionImk = new List<zbnof> ();
						while (ffiou (readerImk)) {
							if (reader.NodeType == XmlNodeType.Element) {
								switch (readerImk.LocalName) {
								case "OccurrenceItemId":
									occurrenceItemIdSerializer = kxubl.wpepb ("OccurrenceItemId");
									collectionImk.Add (occurrenceItemIdSerializer.yfujs (readerImk.ReadSubtree ()));
									thsfv (reader , "OccurrenceItemId");
									break;
								case "ItemId":
									itemIdSerializer = hcwhs.exnik ("ItemId");
									collectionImk.Add (itemIdSerializer.yfujs (readerImk.ReadSubtree ()));
									thsfv (reader , "ItemId");
									break;
								case "RecurringMasterItemId":
									recurringMasterItemIdSerializer = trwuv.miknf ("RecurringMasterItemId");
									collectionImk.Add (recurringMasterItemIdSerializer.yfujs (readerImk.ReadSubtree ()));
									thsfv (reader , "RecurringMasterItemId");
									break;
								case "RecurringMasterItemIdRanges":
									recurringMasterItemIdRangesSerializer = oovgk.utbvj ("RecurringMasterItemIdRanges");
									collectionImk.Add (recurringMasterItemIdRangesSerializer.yfujs (readerImk.ReadSubtree ()));
									thsfv (reader , "RecurringMasterItemIdRanges");
									break;
								}
							}
							// Called after every child; names without a case add nothing to the
							// list.
							egilg (readerImk);
						}
						result.bjcyb = collectionImk.ToArray ();
						break;
					case "DeleteType":
						string valueLcq = reader.ReadContentAsString ();
						// DeleteType has no companion flag. The other three set theirs only after
						// their value was read, so a failed conversion leaves the flag unset.
						result.htmxy = ilayn.niclw (valueLcq);
						break;
					case "SendMeetingCancellations":
						string valueOcq = reader.ReadContentAsString ();
						result.zdsih = svywy.ymmqz (valueOcq);
						result.uvpiz = true;
						break;
					case "AffectedTaskOccurrences":
						string valueQcq = reader.ReadContentAsString ();
						result.uqenw = kmdfo.cebtg (valueQcq);
						result.quppa = true;
						break;
					case "SuppressReadReceipts":
						// ReadContentAsBoolean throws on text that is not an XML Schema boolean,
						// in which case tarjv is not set.
						result.jnage = reader.ReadContentAsBoolean ();
						result.tarjv = true;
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
