/*
 * Reads an XML element into an oxqcs by handing each element or attribute node, with the result,
 * to the mcfne serializer fetched with a null key; this class handles no names of its own.
 */
using System.Xml;
using olruh;

namespace olruh {
	internal class ghglo : zbjej<oxqcs> {
		public static ghglo cajwk (string key) {
			ghglo bi = ydzdb.hoeuw<ghglo> (key);
			if (bi == null) {
				bi = new ghglo (key);
				ydzdb.rfvip (bi);
			}
			return bi;
		}

		private mcfne baseSerializer;

		public ghglo (string key)
			:base(key) {
		    baseSerializer = mcfne.oebwf (null);
		}

		public override void wkzpt (XmlReader reader , oxqcs result) {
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
