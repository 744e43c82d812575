/*
 * Fills an nksli from XML by storing the text of an ID element in avpad and passing every other
 * element to defaultReader. rtfom reuses the instance nddso.peips returns, and builds one only
 * when none is found.
 */
using System;
using System.Xml;

namespace alvodor {

	internal class cwbbd : loqhh<nksli> {

		udmmu defaultReader;
		// (static factory)
		public static cwbbd rtfom(string p0) {
			cwbbd instance = nddso.peips<cwbbd>(p0);
			if (instance == null) {
				instance = new cwbbd(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public cwbbd(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, nksli p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "ID":
							// A self-closing ID leaves avpad unchanged, while <ID></ID> sets it to
							// an empty string.
							if (!p0.IsEmptyElement) {
								p0.Read();
								string id = p0.Value;
								p1.avpad = id;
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
