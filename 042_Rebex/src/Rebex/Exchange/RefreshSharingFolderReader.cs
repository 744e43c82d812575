/*
 * Fills a JLX request from XML. The SharingFolderId element is parsed by an SI reader over its
 * subtree and stored in HF. All other elements and attributes go to the CKA base reader, created
 * under a null name.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class RefreshSharingFolderReader : CZ<JLX> {
		readonly CKA baseReader;
		SI folderIdReader;

		public RefreshSharingFolderReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static RefreshSharingFolderReader GetInstance(string name) {
			RefreshSharingFolderReader instance = QZ.Z<RefreshSharingFolderReader>(name);
			if (instance == null) {
				instance = new RefreshSharingFolderReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, JLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {

					case "SharingFolderId":
						// The same SI reader type parses IdOfFolderToShare in
						// GetSharingMetadataReader.
						this.folderIdReader = SI.EV("SharingFolderId");
						request.HF = folderIdReader.OV(reader.ReadSubtree());
						WV(reader, "SharingFolderId");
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
