/*
 * Fills a ucspi from XML: a NewBodyContent element is parsed by an ifjcs into nfxiq, and every
 * other element or attribute node goes to jjmsd's pnnag, which runs its own loop on the same
 * reader.
 */
namespace rtuin {
	using System;
	using System.Xml;
	using System.Xml.Serialization;


	internal class nposf : dlzjm<ucspi> {
		readonly jjmsd baseSerializer;
		ifjcs newBodyContentSerializer;

		static public nposf hmete(string elementName) {
			nposf w = tjugs.dcvcu<nposf>(elementName);
			if (w == null) {
				w = new nposf(elementName);
				tjugs.bxkbt(w);
			}
			return w;
		}

		public nposf(string elementName)
			: base(elementName) {
			this.baseSerializer = jjmsd.gvsir(null);
		}

		override public void pnnag(System.Xml.XmlReader reader, ucspi sender) {
			if (lbfyj(reader))
				kauyc(reader);
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string name=reader.LocalName;
					if (name == "NewBodyContent") {
						this.newBodyContentSerializer=ifjcs.arryi("NewBodyContent");
						// ReadSubtree limits wfwje to this element and its descendants; bhzob then
						// gets the outer reader and the same name.
						sender.nfxiq=this.newBodyContentSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "NewBodyContent");
					} else {
						baseSerializer.pnnag(reader, sender);
					}
				}
				if (tmjpg)
					kauyc(reader);
			} while (xjgse(reader));
		}
	}
}
