/*
 * Fills a ULX request from XML by reading plain text out of three elements. SmtpAddress goes into
 * JA and SharedFolderId into FF unchanged. DataType is converted by RVA.O into WF, and KF is set
 * alongside it. A self-closing element sets nothing, and anything else goes to the CKA base
 * reader.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class GetSharingFolderReader : CZ<ULX> {
		readonly CKA baseReader;

		public GetSharingFolderReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static GetSharingFolderReader GetInstance(string name) {
			GetSharingFolderReader instance = QZ.Z<GetSharingFolderReader>(name);
			if (instance == null) {
				instance = new GetSharingFolderReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, ULX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					string address, dataType, folderId;
					switch (reader.LocalName) {

					case "SmtpAddress":
						if (reader.IsEmptyElement)
							break;

						// This steps onto the text child so that Value holds the text; an element
						// node's own Value holds none.
						reader.Read();
						address = reader.Value;

						request.JA = address;
						break;

					case "DataType":
						if (reader.IsEmptyElement)
							break;

						reader.Read();
						dataType = reader.Value;

						request.WF = RVA.O(dataType);
						// KF is set only after a DataType value was converted, so a missing or
						// self-closing DataType leaves it unchanged.
						request.KF = true;
						break;

					case "SharedFolderId":
						if (reader.IsEmptyElement)
							break;

						reader.Read();
						folderId = reader.Value;

						request.FF = folderId;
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
