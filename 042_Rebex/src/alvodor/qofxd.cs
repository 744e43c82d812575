/*
 * Fills a ksouc from XML by copying the text of four elements into string fields: ImageBase64 to
 * rhgzk, EmailText to bvyfs, PortalText to dminb and DisclaimerText to wiiir. ImageBase64 is
 * stored as received, not decoded, and other elements go to defaultReader. eskjy reuses an
 * instance from nddso.peips before building one.
 */
using System;
using System.Xml;

namespace alvodor {

	internal class qofxd : loqhh<ksouc> {

		udmmu defaultReader;
		// (static factory)
		public static qofxd eskjy(string p0) {
			qofxd instance = nddso.peips<qofxd>(p0);
			if (instance == null) {
				instance = new qofxd(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public qofxd(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, ksouc p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "ImageBase64":
							// Each case takes the value of the node right after the start tag, and
							// a self-closing element leaves its field unchanged.
							if (!p0.IsEmptyElement) {
								p0.Read();
								string imageBase64 = p0.Value;
								p1.rhgzk = imageBase64;
							}
							break;
						case "EmailText":
							if (!p0.IsEmptyElement) {
								p0.Read();
								string emailText = p0.Value;
								p1.bvyfs = emailText;
							}
							break;
						case "PortalText":
							if (!p0.IsEmptyElement) {
								p0.Read();
								string portalText = p0.Value;
								p1.dminb = portalText;
							}
							break;
						case "DisclaimerText":
							if (!p0.IsEmptyElement) {
								p0.Read();
								string disclaimerText = p0.Value;
								p1.wiiir = disclaimerText;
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
