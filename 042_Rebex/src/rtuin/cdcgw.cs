/*
 * Fills a kmaij from XML without matching any names itself: every element or attribute node the
 * loop reaches is handed to a wcprl's pnnag, so field parsing happens there.
 */
namespace rtuin {
	using System;
	using System.Xml;
	using System.Xml.Serialization;


	internal class cdcgw : dlzjm<kmaij> {
		readonly wcprl baseSerializer;

		static public cdcgw pyvoi(string elementName) {
			cdcgw w = tjugs.dcvcu<cdcgw>(elementName);
			if (w == null) {
				w = new cdcgw(elementName);
				tjugs.bxkbt(w);
			}
			return w;
		}

		public cdcgw(string elementName)
			: base(elementName) {
			// The wcprl is fetched with a null name and kept for every later pnnag call on this
			// instance.
			this.baseSerializer = wcprl.lyzkk(null);
		}

		override public void pnnag(System.Xml.XmlReader reader, kmaij sender) {
			if (lbfyj(reader))
				kauyc(reader);
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					baseSerializer.pnnag(reader, sender);
				}
				if (tmjpg)
					kauyc(reader);
			} while (xjgse(reader));
		}
	}
}
