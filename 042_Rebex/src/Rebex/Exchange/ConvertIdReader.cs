/*
 * Fills a YLX request from XML. SourceIds is read through a subtree, and each AlternateId,
 * AlternatePublicFolderId or AlternatePublicFolderItemId child is parsed by its own reader type
 * (VG, IG or CG) into one shared FKX list that ends up in LF. DestinationFormat text is mapped by
 * RIA.O into UF. Any other element or attribute is left to the CKA base reader.
 */
namespace Rebex.Exchange {
	using System.Collections.Generic;
	using System.Xml;

	internal class ConvertIdReader : CZ<YLX> {
		readonly CKA baseReader;
		VG alternateIdReader;
		IG publicFolderIdReader;
		CG publicFolderItemIdReader;

		public ConvertIdReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static ConvertIdReader GetInstance(string name) {
			ConvertIdReader instance = QZ.Z<ConvertIdReader>(name);
			if (instance == null) {
				instance = new ConvertIdReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, YLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					string format;
					switch (reader.LocalName) {

					case "SourceIds":
						System.Xml.XmlReader subtree = reader.ReadSubtree();
						// The three id kinds share one list, so the array keeps the mixed order in
						// which the children appear; for example AlternateId, then
						// AlternatePublicFolderId gives LF[0] from VG and LF[1] from IG.
						List<FKX> sourceIds = new List<FKX>();
						while (KV(subtree)) {
							if (reader.NodeType == XmlNodeType.Element) {
								// Children with any other name are passed over and add nothing to
								// the list.
								switch (subtree.LocalName) {

								case "AlternateId":
									this.alternateIdReader = VG.EV("AlternateId");
									sourceIds.Add(alternateIdReader.OV(subtree.ReadSubtree()));
									WV(reader, "AlternateId");
									break;

								case "AlternatePublicFolderId":
									this.publicFolderIdReader = IG.EV("AlternatePublicFolderId");
									sourceIds.Add(publicFolderIdReader.OV(subtree.ReadSubtree()));
									WV(reader, "AlternatePublicFolderId");
									break;

								case "AlternatePublicFolderItemId":
									this.publicFolderItemIdReader = CG.EV("AlternatePublicFolderItemId");
									sourceIds.Add(publicFolderItemIdReader.OV(subtree.ReadSubtree()));
									WV(reader, "AlternatePublicFolderItemId");
									break;
								}
							}

							XV(subtree);
						}

						request.LF = sourceIds.ToArray();
						break;

					case "DestinationFormat":
						// The text is read directly with ReadContentAsString instead of first
						// stepping onto a text child.
						format = reader.ReadContentAsString();
						request.UF = RIA.O(format);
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
