/*
 * Fills an AUX request from XML. The Mailbox element is parsed by an SXA reader over its subtree
 * and stored in QF. Every other element or attribute goes to the CKA base reader.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class GetUserOofSettingsReader : CZ<AUX> {
		readonly CKA baseReader;
		SXA mailboxReader;

		public GetUserOofSettingsReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static GetUserOofSettingsReader GetInstance(string name) {
			GetUserOofSettingsReader instance = QZ.Z<GetUserOofSettingsReader>(name);
			if (instance == null) {
				instance = new GetUserOofSettingsReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, AUX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {

					case "Mailbox":
						// Mailbox is parsed here by SXA, not by the MI reader that
						// BaseDelegateReader uses for its Mailbox element.
						this.mailboxReader = SXA.EV("Mailbox");
						request.QF = mailboxReader.OV(reader.ReadSubtree());
						WV(reader, "Mailbox");
						break;

					default:
						baseReader.OV(reader, request);
						break;
					}
				}

				if (this.AV)
					XV(reader);
			}
			while (FV(reader));
		}
	}
}
