/*
 * Fills a ukflf from XML by handing each element or attribute node the loop reaches to a wcprl's
 * pnnag, the same delegate cdcgw uses.
 */
namespace rtuin {
	using System;
	using System.Xml;
	using System.Xml.Serialization;


	internal class qcsnx : dlzjm<ukflf> {
		readonly wcprl baseSerializer;

		static public qcsnx ttumc(string elementName) {
			qcsnx w = tjugs.dcvcu<qcsnx>(elementName);
			if (w == null) {
				w = new qcsnx(elementName);
				tjugs.bxkbt(w);
			}
			return w;
		}

		public qcsnx(string elementName)
			: base(elementName) {
			// Fetched from lyzkk with a null name and kept for all later reads by this instance.
			this.baseSerializer = wcprl.lyzkk(null);
		}

		override public void pnnag(System.Xml.XmlReader reader, ukflf sender) {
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
