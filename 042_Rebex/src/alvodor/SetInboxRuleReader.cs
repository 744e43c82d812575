/*
 * Reads a baddy target from XML. RuleId text is stored in lntvv, and every other element or
 * attribute node is passed to the InboxRuleOperationReader fetched with a null name, with the
 * target passed as a vurqw.
 */
using System;
namespace alvodor {
	internal class SetInboxRuleReader : loqhh<baddy> {
		private InboxRuleOperationReader operationReader;

		public static SetInboxRuleReader GetInstance(string name) {
			SetInboxRuleReader instance = nddso.peips<SetInboxRuleReader>(name);
			if (instance == null) {
				instance = new SetInboxRuleReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public SetInboxRuleReader(string name) : base(name) {
			operationReader = InboxRuleOperationReader.GetInstance((string)null);
		}

		public override void uyzam(System.Xml.XmlReader reader, baddy target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					string ruleId;
					switch (reader.LocalName) {
						case "RuleId":
							// An empty RuleId element is skipped, so lntvv keeps its earlier
							// value.
							if (reader.IsEmptyElement) {break;}
							reader.Read();
							ruleId = reader.Value;
							target.lntvv = ruleId;
							break;
						default:
							// ReadProperties runs its own loop on this same reader, so the reader
							// may have moved on by the time control returns here.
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
