/*
 * Provides a reader that other inbox-rule readers call for nodes they do not match themselves. It
 * walks the nodes using the base-class steps but stores nothing into its target.
 */
namespace alvodor {
	internal class InboxRuleOperationReader : hzbur {
		public static InboxRuleOperationReader GetInstance(string name) {
			InboxRuleOperationReader instance = nddso.peips<InboxRuleOperationReader>(name);
			if (instance == null) {
				instance = new InboxRuleOperationReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public InboxRuleOperationReader(string name) : base(name) {
		}

		/// <summary>
		/// Any type passed in must be assignable to vurqw; the callers pass bqeju, baddy and phnbw
		/// targets.
		/// </summary>
		public void ReadProperties(System.Xml.XmlReader reader, vurqw target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (ibdvv) {
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}
}
