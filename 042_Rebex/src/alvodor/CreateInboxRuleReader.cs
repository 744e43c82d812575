/*
 * Reads a bqeju target from XML. A Rule child is parsed from its own subtree into atjej, and every
 * other element or attribute node is handed to the InboxRuleOperationReader that the constructor
 * fetches with a null name.
 */
using System;
namespace alvodor {
	internal class CreateInboxRuleReader : loqhh<bqeju> {
		private InboxRuleOperationReader operationReader;

		private jzmeb ruleReader;

		public static CreateInboxRuleReader GetInstance(string name) {
			CreateInboxRuleReader instance = nddso.peips<CreateInboxRuleReader>(name);
			if (instance == null) {
				instance = new CreateInboxRuleReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public CreateInboxRuleReader(string name) : base(name) {
			operationReader = InboxRuleOperationReader.GetInstance((string)null);
		}

		public override void uyzam(System.Xml.XmlReader reader, bqeju target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Rule":
							// ruleReader is fetched again by name each time a Rule element is met,
							// so the field holds the latest one.
							ruleReader = jzmeb.eiirq("Rule");
							target.atjej = ruleReader.vccpr(reader.ReadSubtree());
							uugem(reader, "Rule");
							break;
						default:
							// bqeju must be assignable to vurqw for this call to compile.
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
