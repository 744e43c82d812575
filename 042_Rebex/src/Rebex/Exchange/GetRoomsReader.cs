/*
 * Fills an ELX request from XML. The RoomList element is parsed by an MI reader over its subtree
 * and stored in DK. Any other element or attribute goes to the CKA base reader.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class GetRoomsReader : CZ<ELX> {
		readonly CKA baseReader;
		MI emailAddressReader;

		public GetRoomsReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static GetRoomsReader GetInstance(string name) {
			GetRoomsReader instance = QZ.Z<GetRoomsReader>(name);
			if (instance == null) {
				instance = new GetRoomsReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, ELX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {

					case "RoomList":
						// RoomList is read with the same MI reader type used for email addresses
						// elsewhere, fetched under the name RoomList.
						this.emailAddressReader = MI.EV("RoomList");
						request.DK = emailAddressReader.OV(reader.ReadSubtree());
						WV(reader, "RoomList");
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
