/*
 * Fills an hcghx from XML by sending each element or attribute node the loop reaches to an aqdtj's
 * btiss, which does the name matching.
 */
namespace rtuin {
	using System;
	using System.Xml;
	using System.Xml.Serialization;


	internal class vmtbm : dlzjm<hcghx> {
		readonly aqdtj baseSerializer;

		static public vmtbm cplax(string elementName) {
			vmtbm w = tjugs.dcvcu<vmtbm>(elementName);
			if (w == null) {
				w = new vmtbm(elementName);
				tjugs.bxkbt(w);
			}
			return w;
		}

		public vmtbm(string elementName)
			: base(elementName) {
			// Fetched from fxkaz with a null name and reused for every pnnag call on this
			// instance.
			this.baseSerializer = aqdtj.fxkaz(null);
		}

		override public void pnnag(System.Xml.XmlReader reader, hcghx sender) {
			if (lbfyj(reader))
				kauyc(reader);
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					baseSerializer.btiss(reader, sender);
				}
				if (tmjpg)
					kauyc(reader);
			} while (xjgse(reader));
		}
	}
}
