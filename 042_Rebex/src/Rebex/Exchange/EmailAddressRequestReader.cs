/*
 * Fills a ZLX request from XML. The EmailAddress element is parsed by an MI reader over its own
 * subtree and stored in SK. Any other element or attribute goes to the CKA base reader, created
 * under a null name.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class EmailAddressRequestReader : CZ<ZLX> {
		readonly CKA baseReader;
		MI emailAddressReader;

		public EmailAddressRequestReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static EmailAddressRequestReader GetInstance(string name) {
			EmailAddressRequestReader instance = QZ.Z<EmailAddressRequestReader>(name);
			if (instance == null) {
				instance = new EmailAddressRequestReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, ZLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {

					case "EmailAddress":
						// SharePointSiteReader uses the same MI reader and SK field for
						// EmailAddress.
						this.emailAddressReader = MI.EV("EmailAddress");
						request.SK = emailAddressReader.OV(reader.ReadSubtree());
						WV(reader, "EmailAddress");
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
