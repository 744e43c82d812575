/*
 * Fills an OUX request from XML. Mailbox is parsed by an SXA reader into QF, and UserOofSettings
 * by an IOA reader into JF. Each nested reader gets its own subtree. Any other element or
 * attribute goes to the CKA base reader.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class SetUserOofSettingsReader : CZ<OUX> {
		readonly CKA baseReader;
		SXA mailboxReader;
		IOA oofSettingsReader;

		public SetUserOofSettingsReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static SetUserOofSettingsReader GetInstance(string name) {
			SetUserOofSettingsReader instance = QZ.Z<SetUserOofSettingsReader>(name);
			if (instance == null) {
				instance = new SetUserOofSettingsReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, OUX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {

					case "Mailbox":
						// This is the same SXA reader type and QF field that
						// GetUserOofSettingsReader uses for Mailbox.
						this.mailboxReader = SXA.EV("Mailbox");
						request.QF = mailboxReader.OV(reader.ReadSubtree());
						WV(reader, "Mailbox");
						break;

					case "UserOofSettings":
						this.oofSettingsReader = IOA.EV("UserOofSettings");
						// The two elements are matched independently, so they may appear in either
						// order and either may be missing.
						request.JF = oofSettingsReader.OV(reader.ReadSubtree());
						WV(reader, "UserOofSettings");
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
