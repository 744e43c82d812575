/*
 * Reads a dumvk target from XML. ClientExtension is parsed from its own subtree, ActionId is read
 * as text and converted through dnbky.njmpp, and ExtensionId is kept as a plain string. Any other
 * name is ignored.
 */
using System;
namespace alvodor {
	internal class ExtensionActionReader : loqhh<dumvk> {
		private hprjv clientExtensionReader;

		public static ExtensionActionReader GetInstance(string name) {
			ExtensionActionReader instance = nddso.peips<ExtensionActionReader>(name);
			if (instance == null) {
				instance = new ExtensionActionReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public ExtensionActionReader(string name) : base(name) {
		}

		public override void uyzam(System.Xml.XmlReader reader, dumvk target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					string actionId;
					switch (reader.LocalName) {
						case "ClientExtension":
							// The hprjv reader is fetched again on each ClientExtension element
							// and stored in the field.
							clientExtensionReader = hprjv.ecpjd("ClientExtension");
							target.jldvv = clientExtensionReader.vccpr(reader.ReadSubtree());
							uugem(reader, "ClientExtension");
							break;
						case "ActionId":
							// ReadContentAsString reads the text content at the reader's current
							// position; on an attribute node this is the attribute value.
							actionId = reader.ReadContentAsString();
							target.fhvgz = dnbky.njmpp(actionId);
							break;
						case "ExtensionId":
							target.piszk = reader.ReadContentAsString();
							break;
						default:
							break;
					}
				}
				if (ibdvv) {
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}
}
