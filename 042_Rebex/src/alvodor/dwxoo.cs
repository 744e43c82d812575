/*
 * Fills an ncplo from XML by storing the text of a DisplayName element in isfiv and passing every
 * other element to defaultReader. oddtd reuses the instance nddso.peips returns, and builds and
 * registers one only when none is found.
 */
using System;
using System.Xml;

namespace alvodor {

	internal class dwxoo : loqhh<ncplo> {

		udmmu defaultReader;
		// (static factory)
		public static dwxoo oddtd(string p0) {
			dwxoo instance = nddso.peips<dwxoo>(p0);
			if (instance == null) {
				instance = new dwxoo(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public dwxoo(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, ncplo p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "DisplayName":
							// A self-closing DisplayName leaves isfiv unchanged, while an empty
							// open-close pair stores an empty string.
							if (!p0.IsEmptyElement) {
								p0.Read();
								string displayName = p0.Value;
								p1.isfiv = displayName;
							}
							break;
						default:
							defaultReader.dlrkl(p0, p1);
							break;
					}
				}
				if (ibdvv) uzcoh(p0);
			} while (ovvrv(p0));
		}
	}
}
