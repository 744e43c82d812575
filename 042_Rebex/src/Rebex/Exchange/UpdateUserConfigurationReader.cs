/*
 * Fills an ILX request from XML. The UserConfiguration element is parsed by an MM reader over its
 * own subtree and stored in AF, as CreateUserConfigurationReader does for LLX. Any other element
 * or attribute is left to the CKA base reader.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class UpdateUserConfigurationReader : CZ<ILX> {
		readonly CKA baseReader;
		MM userConfigurationReader;

		public UpdateUserConfigurationReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static UpdateUserConfigurationReader GetInstance(string name) {
			UpdateUserConfigurationReader instance = QZ.Z<UpdateUserConfigurationReader>(name);
			if (instance == null) {
				instance = new UpdateUserConfigurationReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, ILX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {

					case "UserConfiguration":
						// The MM reader is fetched under the element name each time the element
						// appears, and the field keeps the latest one.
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
