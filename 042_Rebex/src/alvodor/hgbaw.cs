/*
 * Fills an fnjbx from XML. The Actions element is walked as a subtree, each Action child is parsed
 * by a vqryo reader, and the results are stored as the cuvbd array, while all other elements go to
 * defaultReader. setjm returns the instance nddso.peips finds for the name, or builds and
 * registers a new one.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace alvodor {

	internal class hgbaw : loqhh<fnjbx> {

		udmmu defaultReader;
		vqryo actionReader;
		// (static factory)
		public static hgbaw setjm(string p0) {
			hgbaw instance = nddso.peips<hgbaw>(p0);
			if (instance == null) {
				instance = new hgbaw(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public hgbaw(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, fnjbx p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "Actions":
							XmlReader subtree = p0.ReadSubtree();
							List<dumvk> actions = new List<dumvk>();
							// An Actions element without Action children leaves cuvbd as an empty
							// array.
							while (stmtu(subtree)) {
								if (p0.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case "Action":
											actionReader = vqryo.vnkvb("Action");
											actions.Add(actionReader.vccpr(subtree.ReadSubtree()));
											uugem(p0, "Action");
											break;
									}
								}
								uzcoh(subtree);
							}
							p1.cuvbd = actions.ToArray();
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
