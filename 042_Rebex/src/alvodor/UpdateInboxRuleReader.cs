/*
 * Reads a phnbw target from XML. A Rule child is parsed from its own subtree into bsqmi, and other
 * element or attribute nodes go to an InboxRuleOperationReader, with the target passed as a vurqw.
 */
using System;
namespace alvodor {
	internal class UpdateInboxRuleReader : loqhh<phnbw> {
		private InboxRuleOperationReader operationReader;

		private jzmeb ruleReader;

		public static UpdateInboxRuleReader GetInstance(string name) {
			UpdateInboxRuleReader instance = nddso.peips<UpdateInboxRuleReader>(name);
			if (instance == null) {
				instance = new UpdateInboxRuleReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public UpdateInboxRuleReader(string name) : base(name) {
			operationReader = InboxRuleOperationReader.GetInstance((string)null);
		}

		public override void uyzam(System.Xml.XmlReader reader, phnbw target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Rule":
							// jzmeb.eiirq is called again on each Rule element, and the field
							// keeps the latest result.
							ruleReader = jzmeb.eiirq("Rule");
							target.bsqmi = ruleReader.vccpr(reader.ReadSubtree());
							uugem(reader, "Rule");
							break;
						default:
							// phnbw must be assignable to vurqw for this call to compile.
							operationReader.ReadProperties(reader, target);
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
