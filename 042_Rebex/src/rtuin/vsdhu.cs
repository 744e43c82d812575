/*
 * Fills a utgdz from XML by passing each element or attribute node the loop reaches to an aztvx's
 * pnnag, the same delegate iwxyv uses.
 */
namespace rtuin {
	using System;
	using System.Xml;
	using System.Xml.Serialization;


	internal class vsdhu : dlzjm<utgdz> {
		readonly aztvx baseSerializer;

		static public vsdhu zrjvu(string elementName) {
			vsdhu w = tjugs.dcvcu<vsdhu>(elementName);
			if (w == null) {
				w = new vsdhu(elementName);
				tjugs.bxkbt(w);
			}
			return w;
		}

		public vsdhu(string elementName)
			: base(elementName) {
			// The aztvx comes from mmhus with a null name and is kept for all later reads.
			this.baseSerializer = aztvx.mmhus(null);
		}

		override public void pnnag(System.Xml.XmlReader reader, utgdz sender) {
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
