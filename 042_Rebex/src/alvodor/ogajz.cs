/*
 * Fills a reiue from XML by copying SmtpAddress text into eodtn and DisplayName text into iogru,
 * and passing other elements to defaultReader. pjgrx reuses the instance nddso.peips returns, or
 * builds and registers one.
 */
using System;
using System.Xml;

namespace alvodor {

	internal class ogajz : loqhh<reiue> {

		udmmu defaultReader;
		// (static factory)
		public static ogajz pjgrx(string p0) {
			ogajz instance = nddso.peips<ogajz>(p0);
			if (instance == null) {
				instance = new ogajz(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public ogajz(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, reiue p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "SmtpAddress":
							// Both texts are stored as received, and a self-closing element leaves
							// the earlier value in place.
							if (!p0.IsEmptyElement) {
								p0.Read();
								string address = p0.Value;
								p1.eodtn = address;
							}
							break;
						case "DisplayName":
							if (!p0.IsEmptyElement) {
								p0.Read();
								string displayName = p0.Value;
								p1.iogru = displayName;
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
