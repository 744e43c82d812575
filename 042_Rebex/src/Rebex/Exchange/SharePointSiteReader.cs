/*
 * Fills a BLX request from XML. EmailAddress is parsed by an MI reader into SK. SharePointSiteUrl
 * text goes into YK unchanged. State text is converted by FVA.O into OF. Self-closing text
 * elements set nothing, and anything else goes to the CKA base reader.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class SharePointSiteReader : CZ<BLX> {
		readonly CKA baseReader;
		MI emailAddressReader;

		public SharePointSiteReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static SharePointSiteReader GetInstance(string name) {
			SharePointSiteReader instance = QZ.Z<SharePointSiteReader>(name);
			if (instance == null) {
				instance = new SharePointSiteReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, BLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					string value;
					switch (reader.LocalName) {

					case "EmailAddress":
						this.emailAddressReader = MI.EV("EmailAddress");
						request.SK = emailAddressReader.OV(reader.ReadSubtree());
						WV(reader, "EmailAddress");
						break;

					case "SharePointSiteUrl":
						// A self-closing SharePointSiteUrl has no text child, so YK is left as it
						// was.
						if (reader.IsEmptyElement)
							break;

						reader.Read();
						value = reader.Value;

						request.YK = value;
						break;

					case "State":
						if (reader.IsEmptyElement)
							break;

						// After stepping onto the text child, Value holds the state text that
						// FVA.O converts.
						reader.Read();
						string state = reader.Value;

						request.OF = FVA.O(state);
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
