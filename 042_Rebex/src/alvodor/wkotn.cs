/*
 * Fills an lfpja from XML. The texts of TelUriAddress, ImContactSipUriAddress and
 * ImTelephoneNumber are copied into vuhxs, duhuv and xkapo, GroupId is parsed by an eeeik reader
 * into ylbnx, and other elements go to defaultReader. mxydl reuses an instance from nddso.peips
 * before building and registering one.
 */
using System;
using System.Xml;

namespace alvodor {

	internal class wkotn : loqhh<lfpja> {

		udmmu defaultReader;
		eeeik idReader;
		// (static factory)
		public static wkotn mxydl(string p0) {
			wkotn instance = nddso.peips<wkotn>(p0);
			if (instance == null) {
				instance = new wkotn(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public wkotn(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, lfpja p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "TelUriAddress":
							// The three text elements are copied without checks: a self-closing
							// one keeps the field's earlier value, and an empty pair stores an
							// empty string.
							if (!p0.IsEmptyElement) {
								p0.Read();
								string telUri = p0.Value;
								p1.vuhxs = telUri;
							}
							break;
						case "ImContactSipUriAddress":
							if (!p0.IsEmptyElement) {
								p0.Read();
								string sipUri = p0.Value;
								p1.duhuv = sipUri;
							}
							break;
						case "ImTelephoneNumber":
							if (!p0.IsEmptyElement) {
								p0.Read();
								string telephoneNumber = p0.Value;
								p1.xkapo = telephoneNumber;
							}
							break;
						case "GroupId":
							idReader = eeeik.vkrdm("GroupId");
							p1.ylbnx = idReader.vccpr(p0.ReadSubtree());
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
