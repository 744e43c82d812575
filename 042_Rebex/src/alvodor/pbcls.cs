/*
 * Fills a jvhtq from XML by base64-decoding the Manifest element's text into the byte array brggu
 * and passing other elements to defaultReader. dfzdy reuses an instance from nddso.peips.
 */
using System;
using System.Xml;

namespace alvodor {

	internal class pbcls : loqhh<jvhtq> {

		udmmu defaultReader;
		// (static factory)
		public static pbcls dfzdy(string p0) {
			pbcls instance = nddso.peips<pbcls>(p0);
			if (instance == null) {
				instance = new pbcls(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public pbcls(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, jvhtq p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "Manifest":
							if (!p0.IsEmptyElement) {
								p0.Read();
								string manifest = p0.Value;
								// Every 4 base64 characters give 3 bytes, so 8 characters without
								// padding yield 6 bytes. Malformed text makes FromBase64String
								// throw FormatException, and a self-closing Manifest leaves brggu
								// unchanged.
								p1.brggu = Convert.FromBase64String(manifest);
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
