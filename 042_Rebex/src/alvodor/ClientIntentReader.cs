/*
 * Reads a yggoe target from XML. A ConversationId child is parsed from its own subtree into ldptj,
 * and a SyncState child is decoded from base64 into the byte array qvlpd. Any other name is passed
 * over.
 */
using System;
namespace alvodor {
	internal class ClientIntentReader : loqhh<yggoe> {
		private eeeik conversationIdReader;

		public static ClientIntentReader GetInstance(string name) {
			ClientIntentReader instance = nddso.peips<ClientIntentReader>(name);
			if (instance == null) {
				instance = new ClientIntentReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public ClientIntentReader(string name) : base(name) {
		}

		public override void uyzam(System.Xml.XmlReader reader, yggoe target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					string syncState;
					switch (reader.LocalName) {
						case "ConversationId":
							conversationIdReader = eeeik.vkrdm("ConversationId");
							target.ldptj = conversationIdReader.vccpr(reader.ReadSubtree());
							uugem(reader, "ConversationId");
							break;
						case "SyncState":
							// An empty SyncState element leaves qvlpd unchanged rather than
							// setting an empty array.
							if (reader.IsEmptyElement) {break;}
							reader.Read();
							syncState = reader.Value;
							// Convert.FromBase64String throws FormatException on text that is not
							// valid base64, which ends the read; for example "AQI=" yields the two
							// bytes 1 and 2.
							target.qvlpd = System.Convert.FromBase64String(syncState);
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
