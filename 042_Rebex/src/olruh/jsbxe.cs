/*
 * Reads an XML element into a tpyiq. Each FolderChange child of FolderChanges is read by a pqhos
 * serializer into the array laybn, and every other element or attribute goes to a qlqmm
 * serializer.
 */
using System.Collections.Generic;
using System.Xml;
using olruh;

namespace olruh {
	internal class jsbxe : zbjej<tpyiq> {
		public static jsbxe dvgeo (string key) {
			jsbxe bi = ydzdb.hoeuw<jsbxe> (key);
			if (bi == null) {
				bi = new jsbxe (key);
				ydzdb.rfvip (bi);
			}
			return bi;
		}

		private qlqmm baseSerializer;
		private pqhos folderChangeSerializer;

		public jsbxe (string key)
			:base(key) {
		    baseSerializer = qlqmm.eixhl (null);
		}

		/// <summary>
		/// Calls egilg first when dhxbx is true, then handles nodes by name, calling egilg when
		/// kbqdb is set, until clyfc returns false.
		/// </summary>
		public override void wkzpt (XmlReader reader , tpyiq result) {
			if (dhxbx(reader))
				egilg (reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "FolderChanges":
						XmlReader readerTwq = reader.ReadSubtree ();
						List<bpqbv> collectionTwq = new List<bpqbv> ();
						while (ffiou (readerTwq)) {
							// Only children named FolderChange are read; others add nothing, so
							// FolderChanges holding none gives an empty laybn.
							if (reader.NodeType == XmlNodeType.Element && readerTwq.LocalName == "FolderChange") {
								folderChangeSerializer = pqhos.vflxp ("FolderChange");
								collectionTwq.Add (folderChangeSerializer.yfujs (readerTwq.ReadSubtree ()));
								thsfv (reader , "FolderChange");
							}
							egilg (readerTwq);
						}
						// A second FolderChanges element replaces this array.
						result.laybn = collectionTwq.ToArray ();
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
