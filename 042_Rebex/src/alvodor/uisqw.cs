/*
 * Fills a ccfdb from XML. ContactId and GroupId are each parsed by an eeeik reader created for
 * that element name and stored in wplba and qvhry, and other elements go to defaultReader. wktnf
 * reuses an instance from nddso.peips, or builds and registers one.
 */
using System;
using System.Xml;

namespace alvodor {

	internal class uisqw : loqhh<ccfdb> {

		udmmu defaultReader;
		eeeik idReader;
		// (static factory)
		public static uisqw wktnf(string p0) {
			uisqw instance = nddso.peips<uisqw>(p0);
			if (instance == null) {
				instance = new uisqw(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public uisqw(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, ccfdb p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "ContactId":
							// idReader is replaced on each match, so afterwards it holds whichever
							// id reader was used last.
							idReader = eeeik.vkrdm("ContactId");
							p1.wplba = idReader.vccpr(p0.ReadSubtree());
							uugem(p0, "ContactId");
							break;
						case "GroupId":
							idReader = eeeik.vkrdm("GroupId");
							p1.qvhry = idReader.vccpr(p0.ReadSubtree());
							uugem(p0, "GroupId");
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
