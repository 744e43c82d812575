/*
 * Fills an lnszv from XML: ImAddress and DisplayName text go into idznk and saobr, GroupId is
 * parsed by an eeeik reader into opvjg, and other elements go to defaultReader. dsuwh returns an
 * existing instance from nddso.peips, or creates and registers one.
 */
using System;
using System.Xml;

namespace alvodor {

	internal class njfog : loqhh<lnszv> {

		udmmu defaultReader;
		eeeik idReader;
		// (static factory)
		public static njfog dsuwh(string p0) {
			njfog instance = nddso.peips<njfog>(p0);
			if (instance == null) {
				instance = new njfog(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public njfog(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, lnszv p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "ImAddress":
							// A self-closing element leaves its field as it was, while an
							// open-close pair with no text stores an empty string.
							if (!p0.IsEmptyElement) {
								p0.Read();
								string imAddress = p0.Value;
								p1.idznk = imAddress;
							}
							break;
						case "DisplayName":
							if (!p0.IsEmptyElement) {
								p0.Read();
								string displayName = p0.Value;
								p1.saobr = displayName;
							}
							break;
						case "GroupId":
							idReader = eeeik.vkrdm("GroupId");
							p1.opvjg = idReader.vccpr(p0.ReadSubtree());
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
