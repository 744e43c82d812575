/*
 * Fills a GLX request from XML. UserIds becomes a YWX array in CF, with each UserId child parsed
 * by an FG reader. Any other element or attribute goes to BaseDelegateReader, which parses Mailbox
 * into QF and passes the rest on to CKA.
 */
namespace Rebex.Exchange {
	using System.Collections.Generic;
	using System.Xml;

	internal class RemoveDelegateReader : CZ<GLX> {
		BaseDelegateReader baseReader;
		FG userIdReader;

		public RemoveDelegateReader(string name)
			: base(name) {
			baseReader = BaseDelegateReader.GetInstance(null);
		}

		public static RemoveDelegateReader GetInstance(string name) {
			RemoveDelegateReader instance = QZ.Z<RemoveDelegateReader>(name);
			if (instance == null) {
				instance = new RemoveDelegateReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, GLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {

					case "UserIds":
						System.Xml.XmlReader subtree = reader.ReadSubtree();
						List<YWX> userIds = new List<YWX>();
						while (KV(subtree)) {
							if (reader.NodeType == XmlNodeType.Element) {
								// Only UserId children are collected; other child names add
								// nothing to the list.
								switch (subtree.LocalName) {

								case "UserId":
									userIdReader = FG.EV("UserId");
									userIds.Add(userIdReader.OV(subtree.ReadSubtree()));
									WV(reader, "UserId");
									break;
								}
							}

							XV(subtree);
						}

						// CF gets a fresh array each time; with no UserId children it is empty,
						// not null.
						request.CF = userIds.ToArray();
						break;

					default:
						// Mailbox is handled here, inside the shared delegate step, instead of in
						// this switch.
						baseReader.ReadBase(reader, request);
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
