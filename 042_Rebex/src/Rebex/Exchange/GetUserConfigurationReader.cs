/*
 * Fills a CLX request from XML. UserConfigurationName is parsed by a CT reader into NF. The text
 * of UserConfigurationProperties is converted by HVA.O into XF. Any other element or attribute
 * goes to the CKA base reader.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class GetUserConfigurationReader : CZ<CLX> {
		readonly CKA baseReader;
		CT configurationNameReader;

		public GetUserConfigurationReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static GetUserConfigurationReader GetInstance(string name) {
			GetUserConfigurationReader instance = QZ.Z<GetUserConfigurationReader>(name);
			if (instance == null) {
				instance = new GetUserConfigurationReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, CLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					string properties;
					switch (reader.LocalName) {

					case "UserConfigurationName":
						this.configurationNameReader = CT.EV("UserConfigurationName");
						request.NF = configurationNameReader.OV(reader.ReadSubtree());
						WV(reader, "UserConfigurationName");
						break;

					case "UserConfigurationProperties":
						// A self-closing UserConfigurationProperties has no text child, so XF is
						// left as it was.
						if (reader.IsEmptyElement)
							break;

						reader.Read();
						properties = reader.Value;

						// The whole text of the element is passed to HVA.O as one string; any
						// splitting or mapping of that string happens there.
						request.XF = HVA.O(properties);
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
