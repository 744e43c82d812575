/*
 * Fills an LLX request from XML. The UserConfiguration element is parsed by an MM reader over its
 * own subtree and stored in AF. Every other element or attribute is handled by the CKA base
 * reader, which is created under a null name.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class CreateUserConfigurationReader : CZ<LLX> {
		readonly CKA baseReader;
		MM userConfigurationReader;

		public CreateUserConfigurationReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static CreateUserConfigurationReader GetInstance(string name) {
			CreateUserConfigurationReader instance = QZ.Z<CreateUserConfigurationReader>(name);
			if (instance == null) {
				instance = new CreateUserConfigurationReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, LLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {

					case "UserConfiguration":
						// The MM reader is fetched by the element name each time the element is
						// met, so the field holds the most recent one.
						this.userConfigurationReader = MM.EV("UserConfiguration");
						request.AF = userConfigurationReader.OV(reader.ReadSubtree());
						WV(reader, "UserConfiguration");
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
