/*
 * Fills a wqsib from XML. ExtendedProperties is walked as a subtree, each ExtendedProperty child
 * is parsed by a tvqub reader, and the collected xfunq values become the dzvts array, while other
 * elements go to defaultReader. rjxys returns the instance nddso.peips finds for the name, or
 * creates and registers a new one.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace alvodor {

	internal class tqdwk : loqhh<wqsib> {

		udmmu defaultReader;
		tvqub propertyReader;
		// (static factory)
		public static tqdwk rjxys(string p0) {
			tqdwk instance = nddso.peips<tqdwk>(p0);
			if (instance == null) {
				instance = new tqdwk(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public tqdwk(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, wqsib p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "ExtendedProperties":
							XmlReader subtree = p0.ReadSubtree();
							List<xfunq> properties = new List<xfunq>();
							// Children named anything other than ExtendedProperty add nothing, and
							// with no such children at all dzvts becomes an empty array.
							while (stmtu(subtree)) {
								if (p0.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case "ExtendedProperty":
											propertyReader = tvqub.rzlps("ExtendedProperty");
											properties.Add(propertyReader.vccpr(subtree.ReadSubtree()));
											uugem(p0, "ExtendedProperty");
											break;
									}
								}
								uzcoh(subtree);
							}
							p1.dzvts = properties.ToArray();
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
