/*
 * Fills a ziaec from XML by handing every element or attribute node to defaultReader as the reader
 * advances, since it matches no names of its own. fyutt reuses an instance from nddso.peips when
 * there is one.
 */
using System;
using System.Xml;

namespace alvodor {

	internal class ksoja : loqhh<ziaec> {

		udmmu defaultReader;
		// (static factory)
		public static ksoja fyutt(string p0) {
			ksoja instance = nddso.peips<ksoja>(p0);
			if (instance == null) {
				instance = new ksoja(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public ksoja(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, ziaec p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					defaultReader.dlrkl(p0, p1);
				}
				if (ibdvv) uzcoh(p0);
			} while (ovvrv(p0));
		}
	}
}
