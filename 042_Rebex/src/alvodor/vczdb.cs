/*
 * Fills an skesz from XML by handing every element or attribute node to defaultReader as the
 * reader advances, since it matches no names of its own. umnjx reuses an instance from nddso.peips
 * when there is one.
 */
using System;
using System.Xml;

namespace alvodor {

	internal class vczdb : loqhh<skesz> {

		udmmu defaultReader;
		// (static factory)
		public static vczdb umnjx(string p0) {
			vczdb instance = nddso.peips<vczdb>(p0);
			if (instance == null) {
				instance = new vczdb(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public vczdb(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, skesz p1) {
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
