/*
 * Fills an rdjde from XML: ID text is stored in vqsmi as is, DisableReason text is converted by
 * ksdpd.xkyqb into rvbln, and other elements go to defaultReader. ymnfu reuses an instance from
 * nddso.peips.
 */
using System;
using System.Xml;

namespace alvodor {

	internal class tdyas : loqhh<rdjde> {

		udmmu defaultReader;
		// (static factory)
		public static tdyas ymnfu(string p0) {
			tdyas instance = nddso.peips<tdyas>(p0);
			if (instance == null) {
				instance = new tdyas(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public tdyas(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, rdjde p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "ID":
							if (!p0.IsEmptyElement) {
								p0.Read();
								string id = p0.Value;
								p1.vqsmi = id;
							}
							break;
						case "DisableReason":
							// A self-closing DisableReason skips the conversion and leaves rvbln
							// unchanged.
							if (!p0.IsEmptyElement) {
								p0.Read();
								string reason = p0.Value;
								p1.rvbln = ksdpd.xkyqb(reason);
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
