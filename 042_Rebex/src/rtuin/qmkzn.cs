/*
 * Fills an epmeg from XML by passing each element or attribute node the loop reaches to an aqdtj's
 * btiss; no names are matched here.
 */
namespace rtuin {
	using System;
	using System.Xml;
	using System.Xml.Serialization;


	internal class qmkzn : dlzjm<epmeg> {
		readonly aqdtj baseSerializer;

		static public qmkzn pyvqp(string elementName) {
			qmkzn w = tjugs.dcvcu<qmkzn>(elementName);
			if (w == null) {
				w = new qmkzn(elementName);
				tjugs.bxkbt(w);
			}
			return w;
		}

		public qmkzn(string elementName)
			: base(elementName) {
			// The aqdtj comes from fxkaz with a null name and is reused for every node.
			this.baseSerializer = aqdtj.fxkaz(null);
		}

		override public void pnnag(System.Xml.XmlReader reader, epmeg sender) {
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
