/*
 * Fills an nxoll from XML by sending each element or attribute node the loop reaches to an aqdtj's
 * btiss, which does all matching of names.
 */
namespace rtuin {
	using System;
	using System.Xml;
	using System.Xml.Serialization;


	internal class jjmsd : dlzjm<nxoll> {
		readonly aqdtj baseSerializer;

		static public jjmsd gvsir(string elementName) {
			jjmsd w = tjugs.dcvcu<jjmsd>(elementName);
			if (w == null) {
				w = new jjmsd(elementName);
				tjugs.bxkbt(w);
			}
			return w;
		}

		public jjmsd(string elementName)
			: base(elementName) {
			// The aqdtj is fetched from fxkaz with a null name and reused by every later pnnag
			// call.
			this.baseSerializer = aqdtj.fxkaz(null);
		}

		override public void pnnag(System.Xml.XmlReader reader, nxoll sender) {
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
