/*
 * Reads an XML element into a qditj. Each ItemChange child of ItemChanges is read by a vhgtz
 * serializer into lxuqt, and SavedItemFolderId goes to eepmq. Three string options are converted
 * by their own static methods, SuppressReadReceipts is read as a boolean, and other nodes go to a
 * qlqmm serializer.
 */
using System.Collections.Generic;
using System.Xml;
using olruh;

namespace olruh {
	internal class yhegs : zbjej<qditj> {
		public static yhegs sraxd (string key) {
			yhegs bi = ydzdb.hoeuw<yhegs> (key);
			if (bi == null) {
				bi = new yhegs (key);
				ydzdb.rfvip (bi);
			}
			return bi;
		}

		private qlqmm baseSerializer;
		private bcmml savedItemFolderIdSerializer;
		private vhgtz itemChangeSerializer;

		public yhegs (string key)
			:base(key) {
		    baseSerializer = qlqmm.eixhl (null);
		}

		/// <summary>
		/// Calls egilg first when dhxbx is true, then dispatches each element or attribute by name
		/// until clyfc returns false.
		/// </summary>
		public override void wkzpt (XmlReader reader , qditj result) {
			if (dhxbx(reader))
				egilg (reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "ItemChanges":
						XmlReader readerQip = reader.ReadSubtree ();
						List<cecow> collectionQip = new List<cecow> ();
						while (ffiou (readerQip)) {
							// Only ItemChange children are read; ItemChanges holding none gives an
							// empty lxuqt.
							if (reader.NodeType == XmlNodeType.Element && readerQip.LocalName == "ItemChange") {
								itemChangeSerializer = vhgtz.fnsjq ("ItemChange");
								collectionQip.Add (itemChangeSerializer.yfujs (readerQip.ReadSubtree ()));
								thsfv (reader , "ItemChange");
							}
							egilg (readerQip);
						}
						result.lxuqt = collectionQip.ToArray ();
						break;
					case "ConflictResolution":
						string valueFtp = reader.ReadContentAsString ();
						// ConflictResolution sets no companion flag. The three options after it
						// set theirs only once their value has been read without an exception.
						result.snqyt = baxdu.txbhh (valueFtp);
						break;
					case "MessageDisposition":
						string valueItp = reader.ReadContentAsString ();
						result.memeu = rssxm.qwbif (valueItp);
						result.czzri = true;
						break;
					case "SendMeetingInvitationsOrCancellations":
						string valueLtp = reader.ReadContentAsString ();
						result.zkciz = nftni.liikn (valueLtp);
						result.zyges = true;
						break;
					case "SuppressReadReceipts":
						result.ahnmn = reader.ReadContentAsBoolean ();
						result.osqeg = true;
						break;
					case "SavedItemFolderId":
						savedItemFolderIdSerializer = bcmml.oqrcv ("SavedItemFolderId");
						// Overwritten if SavedItemFolderId repeats.
						result.eepmq = savedItemFolderIdSerializer.yfujs (reader.ReadSubtree ());
						thsfv (reader , "SavedItemFolderId");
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
