/*
 * Fills a PLX request from XML. IdOfFolderToShare is parsed by an SI reader into RF.
 * SenderSmtpAddress text goes into EF. Recipients is walked as a subtree, and the text of each
 * SmtpAddress child is collected into a string array in WW. Any other element or attribute goes to
 * the CKA base reader.
 */
namespace Rebex.Exchange {
	using System.Collections.Generic;
	using System.Xml;

	internal class GetSharingMetadataReader : CZ<PLX> {
		readonly CKA baseReader;
		SI folderIdReader;

		public GetSharingMetadataReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static GetSharingMetadataReader GetInstance(string name) {
			GetSharingMetadataReader instance = QZ.Z<GetSharingMetadataReader>(name);
			if (instance == null) {
				instance = new GetSharingMetadataReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, PLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					string sender;
					switch (reader.LocalName) {

					case "IdOfFolderToShare":
						this.folderIdReader = SI.EV("IdOfFolderToShare");
						request.RF = folderIdReader.OV(reader.ReadSubtree());
						WV(reader, "IdOfFolderToShare");
						break;

					case "SenderSmtpAddress":
						// A self-closing SenderSmtpAddress has no text child, so EF is left as it
						// was.
						if (reader.IsEmptyElement)
							break;

						reader.Read();
						sender = reader.Value;

						request.EF = sender;
						break;

					case "Recipients":
						System.Xml.XmlReader subtree = reader.ReadSubtree();
						// Recipients holds plain strings, one per SmtpAddress child, in document
						// order; children with other names are not collected.
						List<string> recipients = new List<string>();
						while (KV(subtree)) {
							if (reader.NodeType == XmlNodeType.Element) {

								string recipient;
								switch (subtree.LocalName) {

								case "SmtpAddress":
									// The subtree reader is moved onto the child's text node
									// because the element node itself carries no text in Value.
									subtree.Read();
									recipient = subtree.Value;

									recipients.Add(recipient);
									break;
								}
							}

							XV(subtree);
						}

						// WW is replaced by a new array each time; a Recipients element with no
						// SmtpAddress children yields an empty array.
						request.WW = recipients.ToArray();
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
