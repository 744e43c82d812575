/*
 * Reads an XML element into a tcaow by passing every element or attribute node, with the result,
 * to a mcfne serializer fetched with a null key, which runs its own read loop on the same reader.
 */
using System.Xml;
using olruh;

namespace olruh {
	internal class gzhsh : zbjej<tcaow> {
		public static gzhsh wdvoh (string key) {
			gzhsh bi = ydzdb.hoeuw<gzhsh> (key);
			if (bi == null) {
				bi = new gzhsh (key);
				ydzdb.rfvip (bi);
			}
			return bi;
		}

		private mcfne baseSerializer;

		public gzhsh (string key)
			:base(key) {
		    baseSerializer = mcfne.oebwf (null);
		}

		public override void wkzpt (XmlReader reader , tcaow result) {
			if (dhxbx(reader))
				egilg (reader);
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					default:
						baseSerializer.wkzpt (reader , result);
						break;
					}
				}
				if (kbqdb)
					egilg (reader);
			} while (clyfc (reader));
		}
	}
}
