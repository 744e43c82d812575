/*
 * Fills an edphh target by forwarding each element or attribute node to an onnpq reader created in
 * the constructor. Text, whitespace and end-tag nodes only go through the advance step.
 */
using System;
namespace alvodor {
	internal class ConversationActionReader : loqhh<edphh> {
		private onnpq baseReader;

		public static ConversationActionReader GetInstance(string name) {
			ConversationActionReader instance = nddso.peips<ConversationActionReader>(name);
			if (instance == null) {
				instance = new ConversationActionReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		/// <summary>
		/// The name goes to the loqhh base, and the onnpq reader is requested with a null name.
		/// </summary>
		public ConversationActionReader(string name) : base(name) {
			baseReader = onnpq.qbxtp((string)null);
		}

		public override void uyzam(System.Xml.XmlReader reader, edphh target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					_ = reader.LocalName;
					baseReader.uyzam(reader, target);
				}
				if (ibdvv) {
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}
}
