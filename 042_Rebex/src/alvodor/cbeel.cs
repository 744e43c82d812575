/*
 * Fills a rixjf from XML, switching on each element's local name as the reader advances. The text
 * of each String child of RequestedExtensionIds is collected into bfnfi, UserParameters goes to a
 * djzxt reader, and IsDebug sets katkh and its flag zlpux. Other names go to defaultReader, and
 * bhsau reuses an instance from nddso.peips.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace alvodor {

	internal class cbeel : loqhh<rixjf> {

		udmmu defaultReader;
		djzxt parametersReader;
		// (static factory)
		public static cbeel bhsau(string p0) {
			cbeel instance = nddso.peips<cbeel>(p0);
			if (instance == null) {
				instance = new cbeel(p0);
				nddso.qovip(instance);
			}
			return instance;
		}
		// (constructor)
		public cbeel(string p0) : base(p0) {
			defaultReader = udmmu.nxekt(null);
		}
		// (method)
		public override void uyzam(XmlReader p0, rixjf p1) {
			if (qqgqu(p0)) uzcoh(p0);
			do {
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute) {
					switch (p0.LocalName) {
						case "RequestedExtensionIds":
							XmlReader subtree = p0.ReadSubtree();
							List<string> extensionIds = new List<string>();
							// Three String children give a three-entry array, and with no children
							// bfnfi becomes an empty array rather than null.
							while (stmtu(subtree)) {
								if (p0.NodeType == XmlNodeType.Element) {
									switch (subtree.LocalName) {
										case "String":
											subtree.Read();
											string extensionId = subtree.Value;
											extensionIds.Add(extensionId);
											break;
									}
								}
								uzcoh(subtree);
							}
							p1.bfnfi = extensionIds.ToArray();
							break;
						case "UserParameters":
							parametersReader = djzxt.acrqc("UserParameters");
							p1.ywpbx = parametersReader.vccpr(p0.ReadSubtree());
							uugem(p0, "UserParameters");
							break;
						case "IsDebug":
							// Convert.ToBoolean accepts "true" or "false" in any letter case,
							// while text such as "1" throws FormatException.
							if (!p0.IsEmptyElement) {
								p0.Read();
								string isDebug = p0.Value;
								p1.katkh = Convert.ToBoolean(isDebug);
								p1.zlpux = true;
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
