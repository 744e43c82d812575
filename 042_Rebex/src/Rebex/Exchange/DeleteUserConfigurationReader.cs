/*
 * Fills a VLX request from XML. The UserConfigurationName element is parsed by a CT reader over
 * its subtree and stored in NF. All other elements and attributes are forwarded to the CKA base
 * reader.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class DeleteUserConfigurationReader : CZ<VLX> {
		readonly CKA baseReader;
		CT configurationNameReader;

		public DeleteUserConfigurationReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static DeleteUserConfigurationReader GetInstance(string name) {
			DeleteUserConfigurationReader instance = QZ.Z<DeleteUserConfigurationReader>(name);
			if (instance == null) {
				instance = new DeleteUserConfigurationReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, VLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {

					case "UserConfigurationName":
						// The same CT reader type and NF field are used for UserConfigurationName
						// in GetUserConfigurationReader.
						this.configurationNameReader = CT.EV("UserConfigurationName");
						request.NF = configurationNameReader.OV(reader.ReadSubtree());
						WV(reader, "UserConfigurationName");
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
