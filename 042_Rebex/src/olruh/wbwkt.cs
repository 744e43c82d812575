/*
 * Reads an XML element into a chuac. SavedItemFolderId and Items are read by their own serializers
 * into tvtnv and khfkz. MessageDisposition and SendMeetingInvitations are read as strings and
 * converted by rssxm.qwbif and svywy.ymmqz, and other nodes go to a qlqmm serializer.
 */
using System.Xml;
using olruh;

namespace olruh {
	internal class wbwkt : zbjej<chuac> {
		public static wbwkt yxdny (string key) {
			wbwkt bi = ydzdb.hoeuw<wbwkt> (key);
			if (bi == null) {
				bi = new wbwkt (key);
				ydzdb.rfvip (bi);
			}
			return bi;
		}

		private qlqmm baseSerializer;
		private bcmml savedItemFolderIdSerializer;
		private mcnik itemsSerializer;

		public wbwkt (string key)
			:base(key) {
		    baseSerializer = qlqmm.eixhl (null);
		}

		/// <summary>
		/// Calls egilg once if dhxbx is true, then handles each element or attribute by name,
		/// calling egilg when kbqdb is set, while clyfc returns true.
		/// </summary>
		public override void wkzpt (XmlReader reader , chuac result) {
			if (dhxbx(reader))
				egilg (reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "SavedItemFolderId":
						savedItemFolderIdSerializer = bcmml.oqrcv ("SavedItemFolderId");
						result.tvtnv = savedItemFolderIdSerializer.yfujs (reader.ReadSubtree ());
						thsfv (reader , "SavedItemFolderId");
						break;
					case "Items":
						itemsSerializer = mcnik.mmgku ("Items");
						result.khfkz = itemsSerializer.yfujs (reader.ReadSubtree ());
						thsfv (reader , "Items");
						break;
					case "MessageDisposition":
						string valueIuq = reader.ReadContentAsString ();
						result.vguin = rssxm.qwbif (valueIuq);
						// Set only after qwbif returns, so a throwing conversion leaves piyvc
						// unset; myioy below follows the same order.
						result.piyvc = true;
						break;
					case "SendMeetingInvitations":
						string valueKuq = reader.ReadContentAsString ();
						result.sgjxu = svywy.ymmqz (valueKuq);
						result.myioy = true;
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
